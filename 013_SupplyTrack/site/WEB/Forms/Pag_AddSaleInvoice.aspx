<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddSaleInvoice" %>
<%@ Register TagPrefix="uc" TagName="ManualException" Src="~/WEB/UserControls/ManualException.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackInvoiceUUID" Src="~/WEB/UserControls/SupplyTrackInvoiceUUID.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_AddSaleInvoice (module 12): a sale invoice: its header (issuer, customer, destination, carrier, terms), lines, retentions and totals. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdnFactura" runat="server" />
    <asp:HiddenField ID="hdnUM" runat="server" />
    <asp:HiddenField ID="hdnIdRecepcion" runat="server" />
    <asp:HiddenField ID="hdnInvoiceId" runat="server" />
    <asp:HiddenField ID="hdnAuthorize" runat="server" />
    <asp:HiddenField ID="hdnlblOrders" runat="server" />
    <asp:HiddenField ID="hdnDateInvoice" runat="server" />
    <asp:HiddenField ID="hdnIdTipoMaterial" runat="server" />
    <asp:HiddenField ID="hdnTemporary" runat="server" />
    <asp:HiddenField ID="hdnIdInvoiceForRedirect" runat="server" />
    <asp:HiddenField ID="hdnHabilitarCamposCOVE" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" OnClick="btnNew_Click" />
    <input type="button" id="btnSearch" value="<%$ Resources:SupplyTrack, Search %>" runat="server" />
    <input type="button" id="btnPrint" value="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" onclick="OpenPrintInvoice()" />
    <asp:Button ID="btnSameInvoiceNew" Text="<%$ Resources:SupplyTrack, SameInvoiceNew %>" runat="server" OnClick="btnSameInvoiceNew_Click" CausesValidation="false" />
    <input type="button" id="btnCreateOrder" value="<%$ Resources:SupplyTrack, CreateOrder %>" runat="server" />
    <input type="button" id="btnCarrierDocumentNew" value="<%$ Resources:SupplyTrack, CarrierDocumentNew %>" runat="server" onclick="OpenCarrierDocumentNew()" />
    <input type="button" id="btnCarrierDocumentExist" value="<%$ Resources:SupplyTrack, CarrierDocumentExist %>" runat="server" onclick="OpenCarrierDocumentExist()" />
    <asp:Button ID="ButtonGenerateInvoiceFromCanceled" Text="<%$ Resources:SupplyTrack, GenerateInvoiceFromCanceled %>" runat="server" OnClick="ButtonGenerateInvoiceFromCanceled_Click" />
    <input type="button" id="btnLandedCost" value="<%$ Resources:SupplyTrack, LandedCost %>" runat="server" />
    <asp:Button ID="btnEventManagement" Text="<%$ Resources:SupplyTrack, EventManagement %>" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <uc:ManualException ID="exception" runat="server" />
    <asp:Image ID="imgWarningCurrency" runat="server" />
    <asp:Label ID="lblHazmat" runat="server" />
    <asp:UpdatePanel ID="udpGeneral" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="ButtonLastInvoice" Text="<%$ Resources:SupplyTrack, LastInvoice %>" runat="server" CausesValidation="false" OnClick="ButtonLastInvoice_Click" />
    <asp:Button ID="btnReload" Text="<%$ Resources:SupplyTrack, Reload %>" runat="server" OnClick="btnReload_Click" />
    <asp:Label ID="lblExceptions" runat="server" />
    <div id="labelInvoiceState" runat="server"></div>
    <table id="tblGeneralInformation" runat="server"><tr><td></td></tr></table>
    <div id="lblInvoiceNumberHeaderData" runat="server"></div>
    <div id="lblInvoiceDateHeaderData" runat="server"></div>
    <div id="lblCustomerHeaderData" runat="server"></div>
    <div id="lblDEstinationLocationHeaderData" runat="server"></div>
    <ajax:CollapsiblePanelExtender ID="CollapsiblePanelExtender1" runat="server" />
    <table id="tblInvoiceData" runat="server"><tr><td></td></tr></table>
    <asp:Image ID="imgExpandInvoiceData" runat="server" />
    <asp:Panel ID="pnlInvoiceData" runat="server" />
    <asp:Label ID="lblHeaderMessagesInvoiceData" runat="server" />
    <asp:Label ID="lblMessages" runat="server" />
    <div id="divAuthorized" runat="server"></div>
    <div id="divReject" runat="server"></div>
    <asp:RadioButton ID="rdbFiscalInvoice" runat="server" AutoPostBack="true" OnCheckedChanged="temporary_CheckedChanged" />
    <asp:RadioButton ID="rdbTemporaryInvoice" runat="server" AutoPostBack="true" OnCheckedChanged="temporary_CheckedChanged" />
    <asp:RadioButton ID="rdbMiscelaneous" runat="server" AutoPostBack="true" OnCheckedChanged="temporary_CheckedChanged" />
    <asp:Label ID="lblInvoiceTemplate" runat="server" />
    <asp:DropDownList ID="ddlInvoiceTemplate" runat="server" DataTextField="TemplateName" DataValueField="IdInvoiceTemplate" AutoPostBack="true" OnSelectedIndexChanged="ddlInvoiceTemplate_SelectedIndexChanged" />
    <asp:HiddenField ID="hdnIdInvoiceTemplate" runat="server" />
    <asp:Label ID="lblInvoiceNumber" runat="server" />
    <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:Label ID="lblInvoiceNumberAuto" runat="server" />
    <asp:Label ID="lblFolioConfiguration" runat="server" />
    <asp:RequiredFieldValidator ID="requiredtxtInvoiceNumber" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtInvoiceNumber" />
    <asp:RegularExpressionValidator ID="revInvoiceNumber" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtInvoiceNumber" ValidationExpression=".*" />
    <table><tr><td id="tdAutogenerate" runat="server"></td></tr></table>
    <asp:CheckBox ID="chkAutogenerate" runat="server" AutoPostBack="true" OnCheckedChanged="AutogenerateInvoiceNumber_OnClick" />
    <asp:Label ID="lblInvoiceType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceType %>" /> <asp:DropDownList ID="ddlInvoiceType" runat="server" />
    <asp:CompareValidator ID="cmvInvoiceType" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="ddlInvoiceType" Operator="DataTypeCheck" Type="String" />
    <asp:Literal ID="Literal1" runat="server" />
    <asp:Label ID="lblInvoiceERPType" runat="server" />
    <uc:SupplyTrackInvoiceUUID ID="txtUUID" runat="server" />
    <asp:Image ID="imgWarningUUID" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="dteInvoice" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" OnDateChanged="dteInvoice_DateChanged1" />
    <asp:RequiredFieldValidator ID="vldRequieredInvoiceDate" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtInvoiceDate" />
    <ajax:MaskedEditExtender ID="mskInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldInvoiceDate" runat="server" ControlExtender="mskInvoiceDate" ControlToValidate="txtInvoiceDate" />
    <asp:Label ID="lblControlNumber" runat="server" />
    <asp:TextBox ID="txtControlNumber" runat="server" />
    <asp:Label ID="lblDeliveryNumber" runat="server" />
    <asp:Label ID="lblRefServicioAlmacen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliveryNumber %>" /> <asp:TextBox ID="txtDeliveryNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WarehouseServiceReference %>" /> <asp:TextBox ID="txtRefServicioAlmacen" runat="server" />
    <asp:Label ID="lbleDocument" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EDocument %>" /> <asp:TextBox ID="txteDocument" runat="server" />
    <asp:HyperLink ID="hlkVUCEM" runat="server" />
    <asp:Label ID="lblNumeroAuditoria" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumeroAuditoria %>" /> <asp:TextBox ID="txbNumeroAuditoria" runat="server" />
    <asp:RegularExpressionValidator ID="revNumeroAuditoria" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txbNumeroAuditoria" ValidationExpression=".*" />
    <asp:Label ID="lblFungeCertificadoOrigen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FungeCertificadoOrigen %>" /> <asp:CheckBox ID="chkFungeCertificadoOrigen" runat="server" />
    <asp:Label ID="lblNumeroExportadorAutorizado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumeroExportadorAutorizado %>" /> <asp:TextBox ID="txtNumeroExportadorAutorizado" runat="server" />
    <table><tr id="trPaymentDate" runat="server"><td></td></tr></table>
    <asp:Label ID="lblPaymentDate" runat="server" />
    <asp:HiddenField ID="hdnSupplierLocationId" runat="server" />
    <asp:HiddenField ID="hdnSupplierId" runat="server" />
    <asp:HiddenField ID="hdnCustomerLocationId" runat="server" />
    <asp:HiddenField ID="hdnCustomerId" runat="server" />
    <asp:HiddenField ID="hdnSupplierLocation" runat="server" />
    <asp:TextBox ID="txtSupplierLocation" runat="server" />
    <asp:HiddenField ID="hdnSupplierLocationNumber" runat="server" />
    <asp:HiddenField ID="hdnIdContract" runat="server" />
    <asp:HiddenField ID="hdnEmisorRazonSocial" runat="server" />
    <asp:HiddenField ID="hdnEmisorTaxId" runat="server" />
    <asp:HiddenField ID="hdnEmisorIdPais" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnEmisorIdEstado" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnEmisorEstado" runat="server" />
    <asp:HiddenField ID="hdnEmisorIdCiudad" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnEmisorCiudad" runat="server" />
    <asp:HiddenField ID="hdnEmisorCodigoPostal" runat="server" />
    <asp:HiddenField ID="hdnEmisorStreet" runat="server" />
    <asp:HiddenField ID="hdnEmisorExtNumber" runat="server" />
    <asp:HiddenField ID="hdnEmisorIntNumber" runat="server" />
    <asp:HiddenField ID="hdnEmisorNeighborhood" runat="server" />
    <asp:Button ID="btnValidateSupplierLocation" Text="<%$ Resources:SupplyTrack, ValidateSupplierLocation %>" runat="server" CausesValidation="false" OnClick="btnValidateSupplierLocation_Click" />
    <input type="button" id="btnOpenSearchSupplierLocation" value="<%$ Resources:SupplyTrack, SearchSupplierLocation %>" runat="server" onclick="OpenWindowSearchSupplierLocation()" />
    <asp:Button ID="btnDeleteSupplier" runat="server" OnClick="btnDeletesupplier_Click" />
    <asp:RequiredFieldValidator ID="rfvSupplierLocation" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtSupplierLocation" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomerLocation %>" /> <asp:TextBox ID="txtCustomerLocation" runat="server" />
    <asp:HiddenField ID="hdnCustomerLocationNumber" runat="server" />
    <asp:HiddenField ID="hdnReceptorRazonSocial" runat="server" />
    <asp:HiddenField ID="hdnReceptorTaxId" runat="server" />
    <asp:HiddenField ID="hdnReceptorIdPais" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnReceptorIdEstado" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnReceptorEstado" runat="server" />
    <asp:HiddenField ID="hdnReceptorIdCiudad" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnReceptorCiudad" runat="server" />
    <asp:HiddenField ID="hdnReceptorCodigoPostal" runat="server" />
    <asp:HiddenField ID="hdnReceptorStreet" runat="server" />
    <asp:HiddenField ID="hdnReceptorExtNumber" runat="server" />
    <asp:HiddenField ID="hdnReceptorIntNumber" runat="server" />
    <asp:HiddenField ID="hdnReceptorNeighborhood" runat="server" />
    <asp:Button ID="btnValidateCustomerLocation" Text="<%$ Resources:SupplyTrack, ValidateCustomerLocation %>" runat="server" CausesValidation="false" OnClick="btnValidateCustomerLocation_Click" />
    <input type="button" id="btnOpenSearchCustomerLocation" value="<%$ Resources:SupplyTrack, SearchCustomerLocation %>" runat="server" onclick="OpenWindowSearchCustomerLocation()" />
    <asp:Button ID="btnEditCustomerLocation" Text="<%$ Resources:SupplyTrack, EditCustomerLocation %>" runat="server" OnClick="btnEditLocationCustomer_Click" />
    <asp:HiddenField ID="hdnCompanyShipperRazonSocial" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperTaxId" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperIdPais" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnCompanyShipperIdEstado" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnCompanyShipperEstado" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperIdCiudad" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnCompanyShipperCiudad" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperCodigoPostal" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperStreet" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperExtNumber" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperIntNumber" runat="server" />
    <asp:HiddenField ID="hdnCompanyShipperNeighborhood" runat="server" />
    <asp:RequiredFieldValidator ID="rfvCustomerLocation" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtCustomerLocation" />
    <asp:Label ID="lblInfoSupplierEntityNumber" runat="server" />
    <asp:Label ID="lblInfoCustomerEntityNumber" runat="server" />
    <asp:Label ID="lblInfoSupplierName" runat="server" />
    <asp:Label ID="lblInfoCustomerName" runat="server" />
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
    <asp:Label ID="lblInfoCustomerTaxId" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationType" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationType" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationAddress" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationAddress" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationCity" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationZipCode" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationCity" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationZipCode" runat="server" />
    <asp:Label ID="Label2" runat="server" />
    <asp:CheckBox ID="chkCity" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationState" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationState" runat="server" />
    <asp:Label ID="Label3" runat="server" />
    <asp:CheckBox ID="chkState" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationCountry" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationCountry" runat="server" />
    <table><tr id="trBehalfTo" runat="server"><td></td></tr></table>
    <asp:TextBox ID="txtAutoBehalfCompany" runat="server" />
    <asp:HiddenField ID="hdnIdCompanyShipper" runat="server" Value="-1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliverTo %>" /> <asp:TextBox ID="txtDeliverTo" runat="server" />
    <asp:HiddenField ID="hdnDeliverTo" runat="server" Value="-1" OnValueChanged="hdnDeliverToChange_event" />
<script type="text/javascript">
// Deliver to: the company's customer locations (Customer.asmx GetListCustomerLocation, its id the location's) by customer
// number or name or location number; a pick, or a location number typed whole, gives hdnDeliverTo that location
(function () {
    var box = '#<%= txtDeliverTo.ClientID %>', hdn = '#<%= hdnDeliverTo.ClientID %>', picked = null;
    function find(term, done) {
        $.ajax({ url: '<%= new SupplyTrack.Tools.WebService().URLWS(SupplyTrack.Tools.WService.CustomerLocation) %>', type: 'POST',
            contentType: 'application/json; charset=utf-8', dataType: 'json', data: JSON.stringify({ value: JSON.stringify({ Value: term }) }),
            success: function (data) { done(data.d); } });
    }
    $(box).autocomplete({
        source: function (request, response) { find(request.term, function (d) { response($.map(d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }); },
        select: function (event, ui) { picked = ui.item.value; $(hdn).val(ui.item.id); }
    }).change(function () {
        var t = $.trim($(box).val());
        if (t == '' || t == picked) return;
        $(hdn).val('-1');
        find(t, function (d) {
            var m = $.grep(d, function (item) { return item.Value.split(' - ').pop().toUpperCase() == t.toUpperCase(); });
            if (m.length == 1) { picked = m[0].Value; $(box).val(m[0].Value); $(hdn).val(m[0].ID); }
        });
    });
})();
</script>
    <asp:Button ID="btnEditDeliverToLocation" Text="<%$ Resources:SupplyTrack, EditDeliverToLocation %>" runat="server" OnClick="btnEditLocationDeliverTo_Click" />
    <asp:HiddenField ID="hdnDeliverToRazonSocial" runat="server" />
    <asp:HiddenField ID="hdnDeliverToTaxId" runat="server" />
    <asp:HiddenField ID="hdnDeliverToIdPais" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnDeliverToIdEstado" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnDeliverToEstado" runat="server" />
    <asp:HiddenField ID="hdnDeliverToIdCiudad" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnDeliverToCiudad" runat="server" />
    <asp:HiddenField ID="hdnDeliverToCodigoPostal" runat="server" />
    <asp:HiddenField ID="hdnDeliverToStreet" runat="server" />
    <asp:HiddenField ID="hdnDeliverToExtNumber" runat="server" />
    <asp:HiddenField ID="hdnDeliverToIntNumber" runat="server" />
    <asp:HiddenField ID="hdnDeliverToNeighborhood" runat="server" />
    <table><tr id="trBehalfToName" runat="server"><td></td></tr></table>
    <input type="text" id="inpInfoBehalfName" runat="server" />
    <input type="text" id="inpInfoDeliverToName" runat="server" />
    <table><tr id="trBehalfToAddress" runat="server"><td></td></tr></table>
    <input type="text" id="inpBehalfAddress" runat="server" />
    <input type="text" id="inpDeliverToAddress" runat="server" />
    <table><tr id="trBehalfToCity" runat="server"><td></td></tr></table>
    <input type="text" id="inpInfoBehalfCity" runat="server" />
    <input type="text" id="inpBehalfZipCode" runat="server" />
    <input type="text" id="inpDeliverToCity" runat="server" />
    <asp:Label ID="Label4" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <asp:CheckBox ID="chkCity2" runat="server" />
    <table><tr id="trBehalfToState" runat="server"><td></td></tr></table>
    <input type="text" id="inpInfoBehalfState" runat="server" />
    <input type="text" id="inpDeliverToState" runat="server" />
    <asp:Label ID="Label5" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:CheckBox ID="chkState2" runat="server" />
    <table><tr id="trBehalfToCountry" runat="server"><td></td></tr></table>
    <input type="text" id="inpInfoBehalfCountry" runat="server" />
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
    <asp:Button ID="btnValidateCarrier" Text="<%$ Resources:SupplyTrack, ValidateCarrier %>" runat="server" CausesValidation="false" OnClick="btnValidateCarrier_Click" />
    <input type="button" id="btnOpenSearchCarrier" value="<%$ Resources:SupplyTrack, SearchCarrier %>" runat="server" onclick="OpenWindowSearchCarrierLocation()" />
    <asp:Button ID="btnEditCarrierLocation" Text="<%$ Resources:SupplyTrack, EditCarrierLocation %>" runat="server" OnClick="btnEditLocationCarrier_Click" />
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
    <asp:Button ID="btnValidateDestination" Text="<%$ Resources:SupplyTrack, ValidateDestination %>" runat="server" CausesValidation="false" OnClick="btnValidateDestination_Click" />
    <input type="button" id="btnSearchDestinationLocation" value="<%$ Resources:SupplyTrack, SearchDestinationLocation %>" runat="server" onclick="OpenWindowSearchDestinationLocation()" />
    <asp:RequiredFieldValidator ID="rfvDestinationLocation" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtDestinationLocation" />
    <asp:Label ID="lblCarrierName" runat="server" />
    <asp:Label ID="lblInfoCarrierName" runat="server" />
    <asp:Label ID="lblInfoDestinationName" runat="server" />
    <asp:Label ID="lblCarrierAdress" runat="server" />
    <asp:Label ID="lblInfoCarrierAdress" runat="server" />
    <asp:Label ID="lblInfoDestinationEntityNumber" runat="server" />
    <asp:Label ID="lblCarrierCity" runat="server" />
    <asp:Label ID="lblCarrierZipCode" runat="server" />
    <asp:Label ID="lblInfoCarrierCity" runat="server" />
    <asp:Label ID="lblInfoCarrierZipCode" runat="server" />
    <asp:Label ID="lblInfoDestinationLocationType" runat="server" />
    <asp:Label ID="lblCarrierState" runat="server" />
    <asp:Label ID="lblInfoCarrierState" runat="server" />
    <asp:Label ID="lblInfoDestinationLocationAdress" runat="server" />
    <asp:Label ID="lblCarrierCountry" runat="server" />
    <asp:Label ID="lblInfoCarrierCountry" runat="server" />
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
    <asp:Button ID="btnValidateOrder" Text="<%$ Resources:SupplyTrack, ValidateOrder %>" runat="server" CausesValidation="false" OnClick="btnValidateOrder_Click" />
    <input type="button" id="btnOpenSearchOrder" value="<%$ Resources:SupplyTrack, SearchOrder %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Seller %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompSeller" runat="server" WebServiceType="UsersUserName" />
    <webc:DropDownListEx ID="cmbCurrency" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbCurrency_SelectedIndexChanged" />
    <asp:Button ID="btnValidateCurrency" Text="<%$ Resources:SupplyTrack, ValidateCurrency %>" runat="server" CausesValidation="false" OnClick="btnValidateCurrency_Click" />
    <input type="button" id="btnOpenSearchCurrency" value="<%$ Resources:SupplyTrack, SearchCurrency %>" runat="server" onclick="OpenWindowSearchCurrency()" />
    <asp:CompareValidator ID="vldCurrency" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cmbCurrency" Operator="NotEqual" ValueToCompare="-1" />
    <asp:Label ID="lblPaymentTerms" runat="server" />
    <webc:DropDownListEx ID="cmbPaymentTerms" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbPaymentTerms_SelectedIndexChanged" />
    <asp:Button ID="btnValidatePayment" Text="<%$ Resources:SupplyTrack, ValidatePayment %>" runat="server" CausesValidation="false" OnClick="btnValidatePayment_Click" />
    <input type="button" id="btnOpenSearchPayment" value="<%$ Resources:SupplyTrack, SearchPayment %>" runat="server" onclick="OpenWindowSearchPayment()" />
    <asp:CompareValidator ID="vldPaymentTerms" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cmbPaymentTerms" Operator="NotEqual" ValueToCompare="-1" />
    <table><tr id="columnPaymentDate" runat="server"><td></td></tr></table>
    <asp:Label ID="lbPaymentD" runat="server" />
    <asp:Label ID="lblPaymentTermsDescription" runat="server" />
    <table><tr id="columnEstimatePayment" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEstimatePayment" runat="server" />
    <asp:TextBox ID="txtEstimatePayment" runat="server" />
    <dramcale:Calendar ID="CalendarEstimatePayment" runat="server" DatePickerMode="true" TextBoxId="txtEstimatePayment" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyFactor %>" /> <asp:TextBox ID="txtCurrencyFactor" runat="server" />
    <asp:RegularExpressionValidator ID="revCurrencyFactor" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtCurrencyFactor" ValidationExpression="\d+(\.\d+)?" />
    <asp:RequiredFieldValidator ID="vldCurrencyFactor" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtCurrencyFactor" />
    <webc:DropDownListEx ID="cmbIncoterm" runat="server" />
    <asp:Button ID="btnValidateIncoterm" Text="<%$ Resources:SupplyTrack, ValidateIncoterm %>" runat="server" CausesValidation="false" OnClick="btnValidateIncoterm_Click" />
    <input type="button" id="btnOpenSearchIncoterm" value="<%$ Resources:SupplyTrack, SearchIncoterm %>" runat="server" onclick="OpenWindowSearchIncoterm()" />
    <asp:CompareValidator ID="vldIncoterms" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cmbIncoterm" Operator="NotEqual" ValueToCompare="-1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyChange %>" /> <asp:TextBox ID="txtCurrencyChange" runat="server" />
    <asp:RegularExpressionValidator ID="revCurrencyChange" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtCurrencyChange" ValidationExpression="\d+(\.\d+)?" />
    <asp:RequiredFieldValidator ID="rfvCurrencyChange" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtCurrencyChange" />
    <asp:Label ID="lblBank" runat="server" />
    <table id="tblBank" runat="server"><tr><td></td></tr></table>
    <webc:DropDownListEx ID="cmbBank" runat="server" />
    <asp:Button ID="btnValidateBank" Text="<%$ Resources:SupplyTrack, ValidateBank %>" runat="server" CausesValidation="false" OnClick="btnValidateBank_Click" />
    <input type="button" id="btnOpenSearchBank" value="<%$ Resources:SupplyTrack, SearchBank %>" runat="server" onclick="OpenWindowSearchBank()" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Contract %>" /> <asp:TextBox ID="txtContract" runat="server" />
    <asp:Button ID="btnValidateContract" Text="<%$ Resources:SupplyTrack, ValidateContract %>" runat="server" CausesValidation="false" OnClick="btnValidateContract_Click" />
    <input type="button" id="btnSearchContract" value="<%$ Resources:SupplyTrack, SearchContract %>" runat="server" onclick="OpenWindowSearchContract()" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" Checked="true" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtObservations" runat="server" />
    <input type="button" id="btnSearchObservations" value="<%$ Resources:SupplyTrack, SearchObservations %>" runat="server" onclick="OpenWindowSearchObservations()" />
    <asp:Button ID="btnValidateObservations" Text="<%$ Resources:SupplyTrack, ValidateObservations %>" runat="server" CausesValidation="false" OnClick="btnValidateObservations_Click" />
    <input type="button" id="btnAttachedFiles" value="<%$ Resources:SupplyTrack, AttachedFiles %>" runat="server" onclick="OpenAddImages()" />
    <table><tr id="trLinkInvoiceToPedimentoConsolidated" runat="server"><td></td></tr></table>
    <div id="divLinkConsolidated" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConsolidatedPedimento %>" /> <asp:TextBox ID="txtPedimentoConsolidated" runat="server" />
    <div id="divShowConsolidated" runat="server"></div>
    <asp:HyperLink ID="lnkPedimentoConsolidated" runat="server" />
    <asp:HiddenField ID="hdnPedimentoConsolidated" runat="server" />
    <asp:Label ID="lblFlexField1" runat="server" />
    <asp:TextBox ID="txtFlexField1" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Label ID="lblHeaderMessages" runat="server" />
    <ajax:CollapsiblePanelExtender ID="cllPartstails" runat="server" />
    <table id="tblPartsDetails" runat="server"><tr><td></td></tr></table>
    <asp:Image ID="imgExpanPartsDetails" runat="server" />
    <asp:Panel ID="pnlPartsDetails" runat="server" />
    <asp:Label ID="lblErrorDetail" runat="server" />
    <asp:Label ID="lblErrorField" runat="server" />
    <asp:Label ID="lblInvoiceStatus" runat="server" />
    <asp:CustomValidator ID="cusErrorMeasurements" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:Label ID="lblMaterialDetails" runat="server" />
    <asp:CheckBox ID="chkDeleteAll" runat="server" />
    <obougrid:Grid ID="grdPurchaseInvoiceItems" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdPurchaseInvoiceItems_Update" OnDeleteCommand="grdPurchaseInvoiceItems_Delete" OnRowDataBound="grdPurchaseInvoiceItems_RowDataBound" OnColumnsCreated="grdPurchaseInvoiceItems_OnColumnsCreated" OnRowCreated="grdPurchaseInvoiceItems_OnRowCreated" OnRebind="grdPurchaseInvoiceItems_rebind">
        <Columns>
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Hazmat %>" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Exception %>"><TemplateSettings TemplateId="ExceptionTemplate" /></obougrid:Column>
            <obougrid:Column HeaderText="" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, InvoiceId %>" DataField="IdFactura" />
            <obougrid:Column Visible="false" HeaderText="<%$ Resources:SupplyTrack, InvoiceDetailId %>" DataField="IdDetalleFactura"><TemplateSettings TemplateId="TempDF" /></obougrid:Column>
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Item %>" DataField="Item" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, ReferenceNumber %>" DataField="ReferenceNumber" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Order %>" DataField="NumeroOrden"><TemplateSettings TemplateId="OrderTemplate" /></obougrid:Column>
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, EDocument %>" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, ReleaseRequest %>"><TemplateSettings TemplateId="lnkReleaseTemplate" /></obougrid:Column>
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Fraction %>" DataField="Fraccion" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, USFraction %>" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, QuantityUMT %>" DataField="CantidadUMT" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, UMT %>" DataField="UMT" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" DataField="NumeroParteCompania" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Description %>" DataField="Descripcion" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, DescriptionEnglish %>" DataField="DescripcionEN" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, TotalWeight %>" DataField="TotalWeight" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, NetWeight %>" DataField="NetWeight" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, QuantityUMP %>" DataField="CantidadUMP" />
            <obougrid:Column HeaderText="UMP" DataField="UMP" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" DataField="CantidadUMC" />
            <obougrid:Column HeaderText="UMC" DataField="UMC" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Tax %>" DataField="Impuesto" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" DataField="PrecioUnitario" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Amount %>" DataField="Importe" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, UnitValueAdded %>" DataField="ValorAgregadoUnitario" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Total %>" DataField="Total" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, OriginCountry %>" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, ItemCategory %>" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Notes %>"><TemplateSettings TemplateId="NotesTemplate" /></obougrid:Column>
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Edit %>"><TemplateSettings TemplateId="EditMode" /></obougrid:Column>
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Delete %>"><TemplateSettings TemplateId="DeleteMode" /></obougrid:Column>
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, See %>"><TemplateSettings TemplateId="showDetailMode" /></obougrid:Column>
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Select %>"><TemplateSettings TemplateId="BodyChkSelect" /></obougrid:Column>
            <obougrid:Column HeaderText="" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Comments %>" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Delete %>"><TemplateSettings TemplateId="MultiDeleteMode" /></obougrid:Column>
        </Columns>
        <Templates>
            <obougrid:GridTemplate ID="ExceptionTemplate" runat="server"><Template><asp:Button ID="exceptionDetail" Text="<%$ Resources:SupplyTrack, Exception %>" runat="server" /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="FraccionTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="USFraccionTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="PartTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="OrderTemplate" runat="server"><Template><input type="button" id="btnOrder" value="<%$ Resources:SupplyTrack, Order %>" runat="server" /><input type="button" id="grid_link" value="<%$ Resources:SupplyTrack, Order %>" runat="server" /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="EditMode" runat="server"><Template><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CausesValidation="false" OnClientClick='<%# "editInvoiceItem(" + Eval("IdFactura") + ", " + Eval("IdDetalleFactura") + "); return false;" %>' /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="DeleteMode" runat="server"><Template><asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CausesValidation="false" OnClientClick='<%# "deleteInvoiceItem(" + Eval("IdDetalleFactura") + ");" %>' /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="showDetailMode" runat="server"><Template><asp:Button ID="btnDetailMode" Text="<%$ Resources:SupplyTrack, DetailMode %>" runat="server" /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="lnkReleaseTemplate" runat="server"><Template><input type="button" id="lnkRelease" value="<%$ Resources:SupplyTrack, Release %>" runat="server" /><asp:Button ID="btnRelease" Text="<%$ Resources:SupplyTrack, Release %>" runat="server" /><input type="button" id="lnkMaxMinEvent" value="<%$ Resources:SupplyTrack, MaxMinEvent %>" runat="server" /><asp:Button ID="btnMaxMinEvent" Text="<%$ Resources:SupplyTrack, MaxMinEvent %>" runat="server" /><asp:Panel ID="pnlRelease" runat="server"><asp:GridView ID="grdRelease" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdRelease_RowDataBound"><Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Number %>"><ItemTemplate><asp:LinkButton ID="lkbRelease" runat="server" Text='<%# Eval("Number") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView><asp:GridView ID="grdMaxMinEvent" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdMaxMinEvent_RowDataBound"><Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, MaxMinEvent %>"><ItemTemplate><asp:LinkButton ID="lkbMaxMinEvent" runat="server" Text='<%# Eval("IdMaxMinEvent") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></asp:Panel></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="PaisOrigen" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="CategoriaItem" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="NotesTemplate" runat="server"><Template><asp:Button ID="lnkNotesDetail" Text="<%$ Resources:SupplyTrack, NotesDetail %>" runat="server" /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="HeaderChkSelect" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="BodyChkSelect" runat="server"><Template><asp:CheckBox ID="chkSelect" runat="server" /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="TempDF" runat="server"><Template><asp:HiddenField ID="hdnIdDetallefactura" runat="server" Value="<%# Container.Value %>" /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="eDocumentTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="MultiDeleteMode" runat="server"><Template><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Select %>" /> <asp:CheckBox ID="chkMultiDelete" runat="server" /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="Hazmat" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        </Templates>
    </obougrid:Grid>
    <div id="tblPartDetail2" runat="server"></div>
    <asp:Button ID="btnAddNewItem" runat="server" OnClientClick="OpenWindowAddInvoicePartDetails(); return false;" />
    <asp:Button ID="btnAddDetailsFromOrderDetails" runat="server" OnClientClick="OpenWindowAddDetails(); return false;" />
    <asp:Button ID="btnBlockPTG" Text="<%$ Resources:SupplyTrack, BlockPTG %>" runat="server" OnClick="OnClick_btnBlockPTG" />
    <asp:Button ID="btnUnblockPTG" Text="<%$ Resources:SupplyTrack, UnblockPTG %>" runat="server" OnClick="OnClick_btnUnblockPTG" />
    <asp:Button ID="btnDeleteSelectedItems" Text="<%$ Resources:SupplyTrack, DeleteSelectedItems %>" runat="server" OnClick="btnDeleteSelectedItems_Click" />
    <asp:Button ID="btnDeleteAllDetails" Text="<%$ Resources:SupplyTrack, DeleteAllDetails %>" runat="server" OnClick="btnDeleteAllDetails_Click" />
    <asp:UpdatePanel ID="udpTotales" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="Label14" runat="server" />
    <asp:Label ID="lblPesoNeto" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TotalNetWeight %>" /> <asp:TextBox ID="txtPesoNetoTotal" runat="server" />
    <asp:Label ID="lblTotalMateriales" runat="server" />
    <asp:Label ID="lblTotalMaterialesValor" runat="server" />
    <asp:Label ID="lblPesoBrutoTotal" runat="server" />
    <asp:TextBox ID="txtPesoBrutoTotal" runat="server" />
    <asp:Label ID="lblValorAgregado" runat="server" />
    <asp:Label ID="lblValorAgregadoValue" runat="server" />
    <asp:Label ID="lblRetenciones" runat="server" />
    <asp:Label ID="lblRetencionesTotales" runat="server" />
    <input type="button" id="Button4" runat="server" style="display:none" />
    <asp:Label ID="lblAnticipos" runat="server" />
    <asp:TextBox ID="txtAdvances" runat="server" Text="0.0000" />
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
    <asp:Button ID="btnCFDI" Text="CFDI" runat="server" OnClientClick="stOpenWindow('../../WEB/Forms/Pop_CFDIComplementoComercioExterior.aspx?IdInvoice=' + stControl('hdnInvoiceId').value + '&IdUbicacionCompania=' + stControl('hdnSupplierLocationId').value + '&IdUbicacionCliente=' + stControl('hdnCustomerLocationId').value + (stControl('hdnDeliverTo').value > 0 ? '&IdUbicacion=' + stControl('hdnDeliverTo').value : '')); return false;" />
    <input type="button" id="btnAudit" runat="server" onclick="OpenAuditInvoice()" />
    <input type="button" id="btnAuthorizeReject" runat="server" />
    <asp:Button ID="btnGoBackRU" Text="<%$ Resources:SupplyTrack, Back %>" runat="server" OnClick="btnGoBackRU_Click" Visible="false" />
    <asp:Button ID="btnSendNotification" runat="server" OnClick="btnSendNotification_Click" />
    <asp:Button ID="btnOpenInvoice" Text="<%$ Resources:SupplyTrack, OpenInvoice %>" runat="server" OnClick="btnOpenInvoice_Click" />
    <asp:Button ID="btnPrePacking" Text="<%$ Resources:SupplyTrack, PrePacking %>" runat="server" OnClick="btnPrePacking_Click" />
    <asp:Button ID="ButtonCancelInvoice" runat="server" OnClick="ButtonCancelInvoice_Click" />
    <input type="button" id="btnInvoiceDetailsCC" value="<%$ Resources:SupplyTrack, InvoiceDetailsCC %>" runat="server" />
    <asp:Button ID="btnDischargeManual" Text="<%$ Resources:SupplyTrack, ManualDischarge %>" runat="server" OnClick="btnDischargeManual_Click" />
    <asp:Button ID="btnMainx30" Text="<%$ Resources:SupplyTrack, SendMAINX30 %>" runat="server" OnClientClick="sendMainx30(); return false;" />
    <asp:Button ID="btnLinkInvoice" Text="<%$ Resources:SupplyTrack, LinkInvoice %>" runat="server" OnClientClick="openLinkInvoice(); return false;" />
    <asp:Button ID="btnCopyInvoice" Text="<%$ Resources:SupplyTrack, CopyInvoice %>" runat="server" OnClick="btnCopyInvoice_OnClick" />
    <asp:Button ID="btnFirmarFactura" Text="<%$ Resources:SupplyTrack, SignInvoice %>" runat="server" OnClick="btnFirmarFactura_OnClick" />
    <asp:Button ID="btnUpdateUUID" Text="<%$ Resources:SupplyTrack, UpdateUUID %>" runat="server" OnClientClick="openUpdateUUID(); return false;" />
    <dramflyo:Flyout ID="FlyoutLandedCost" runat="server" />
    <asp:UpdatePanel ID="UpdatePanelLandedCost" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="radio" id="rdbLandedCostPerWeight" runat="server" name="rdbLandedCost" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Weight %>" />
    <input type="radio" id="rdbLandedCostPerCost" runat="server" name="rdbLandedCost" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cost %>" />
    <asp:Button ID="btnLandedCostReport" Text="<%$ Resources:SupplyTrack, LandedCostReport %>" runat="server" />
    <dramflyo:Flyout ID="Flyout1" runat="server" />
    <asp:TextBox ID="txtComments" runat="server" />
    <asp:RequiredFieldValidator ID="vldTxtComents" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtComments" ValidationGroup="Reject" />
    <asp:Button ID="btnAuthorize" runat="server" OnClick="btnAuthorize_Click" />
    <asp:Button ID="btnReject" Text="<%$ Resources:SupplyTrack, Reject %>" runat="server" OnClick="btnReject_Click" ValidationGroup="Reject" />
    <dramflyo:Flyout ID="flyCreateOrder" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NewOrderNumber %>" /> <asp:TextBox ID="txtNewOrderNumber" runat="server" />
    <asp:RequiredFieldValidator ID="vldNewOrderNumber" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtNewOrderNumber" ValidationGroup="NewOrder" />
    <asp:Button ID="btnAcceptNewOrder" Text="<%$ Resources:SupplyTrack, AcceptNewOrder %>" runat="server" OnClick="btnAcceptNewOrder_Click" ValidationGroup="NewOrder" />
    <dramwind:Dialog ID="dlgRechazo" runat="server">
    <asp:Label ID="lblRejectMessage" runat="server" />
    <asp:Label ID="lblRejectComment" runat="server" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgCreateOrder" runat="server">
    <div id="divMessageCreateOrder" runat="server"></div>
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgRetention" runat="server" />
    <asp:UpdatePanel ID="updRetentions" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblAddRetentionControls" runat="server"><tr><td></td></tr></table>
    <webc:DropDownListEx ID="ddlRetention" runat="server" />
    <asp:CompareValidator ID="cvRetention" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="ddlRetention" Operator="NotEqual" ValueToCompare="-1" ValidationGroup="Retention" />
    <asp:CustomValidator ID="cuvRepeatedRetention" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="ddlRetention" ValidationGroup="Retention" OnServerValidate="cuvRepeatedRetention_ServerValidate" />
    <asp:TextBox ID="txtAmountRetention" runat="server" />
    <asp:RequiredFieldValidator ID="rfvAmount" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtAmountRetention" ValidationGroup="Retention" />
    <asp:CompareValidator ID="cvAmount" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtAmountRetention" Operator="DataTypeCheck" Type="Double" ValidationGroup="Retention" />
    <asp:Button ID="btnAddRetention" Text="<%$ Resources:SupplyTrack, AddRetention %>" runat="server" ValidationGroup="Retention" OnClick="btnAdd_Click" />
    <table id="tblGridDetalle" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdRetentions" runat="server" AutoGenerateColumns="false" OnRowEditing="grdRetentions_RowEditing" OnRowCancelingEdit="grdRetentions_RowCancelingEdit" OnRowUpdating="grdRetentions_RowUpdating" OnRowDeleting="grdRetentions_RowDeleting" OnRowDataBound="grdRetentions_RowDataBound">
      <Columns>
        <asp:BoundField Visible="false" DataField="IdRetention" ReadOnly="true" />
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Retention %>">
          <ItemTemplate><%# Eval("RetentionName") %></ItemTemplate>
          <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Retention %>" /> <asp:DropDownList ID="ddlGrdRetention" runat="server" /></EditItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Amount %>">
          <ItemTemplate><%# Eval("Amount") %></ItemTemplate>
          <EditItemTemplate><asp:TextBox ID="txtGrdAmountRetention" runat="server" Text='<%# Eval("Amount") %>' /></EditItemTemplate>
        </asp:TemplateField>
        <asp:CommandField ShowEditButton="true" EditText="<%$ Resources:SupplyTrack, Edit %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
        <asp:CommandField ShowDeleteButton="true" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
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
    <dramwind:Dialog ID="dlgNoCoded" runat="server">
    <obougrid:Grid ID="grdNoCoded" runat="server" OnRowDataBound="grdNoCoded_RowBound" />
    <obougrid:GridTemplate ID="DDL" runat="server" />
    <asp:Button ID="btnApplyNoCoded" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyNoCoded_Click" CausesValidation="false" />
    <input type="button" id="btnCancelNoCoded" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgInvoiceTemplate" runat="server">
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Label ID="lblInvoiceTemplatedlg" runat="server" />
    <asp:DropDownList ID="ddlInvoiceTemplatedlg" runat="server" DataTextField="TemplateName" DataValueField="IdInvoiceTemplate" />
    <asp:Button ID="btnContinue" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" CausesValidation="false" OnClick="btnContinue_Click" />
    </dramwind:Dialog>
    <input type="button" id="Button1" runat="server" style="display:none" />
    <dramwind:Dialog ID="dlgCopyInvoice" runat="server">
    <asp:Button ID="btnCancelRedirectInvoiceCopy" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelRedirectInvoiceCopy_OnClick" />
    <asp:Button ID="btnContinueRedirectInvoiceCopy" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinueRedirectInvoiceCopy_OnClick" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgDischarges" runat="server">
    <asp:GridView ID="grdDischarges" runat="server" AutoGenerateColumns="true" />
    <asp:GridView ID="grdNoDischarges" runat="server" AutoGenerateColumns="true" />
    <asp:Label ID="lblAlert" runat="server" />
    <input type="button" id="btnAccept" value="<%$ Resources:SupplyTrack, Accept %>" runat="server" CausesValidation="false" OnServerClick="dialogDischarges_Click" />
    <asp:Button ID="btnAcceptRollac" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" Visible="false" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgFirmarFactura" runat="server">
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomBrokerForRelatedInvoices %>" /> <asp:DropDownList ID="ddlCustomBrokerForRelatedInvoices" runat="server" />
    <asp:RangeValidator ID="CompareValidatorCBForRelatedInvoices" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="ddlCustomBrokerForRelatedInvoices" MinimumValue="0" MaximumValue="999999999" Type="Double" ValidationGroup="RelatedInvoices" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FielRFCForRelatedInvoices %>" /> <asp:DropDownList ID="ddlRFCFielForRelatedInvoices" runat="server" />
    <asp:RangeValidator ID="CompareValidatorRFCFielForRelatedInvoices" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="ddlRFCFielForRelatedInvoices" MinimumValue="0" MaximumValue="999999999" Type="Double" ValidationGroup="RelatedInvoices" />
    <asp:Button ID="btnCancelarFirma" Text="<%$ Resources:SupplyTrack, CancelSignature %>" runat="server" OnClick="btnCancelarFirma_OnClick" />
    <asp:Button ID="btnContinuarFirma" Text="<%$ Resources:SupplyTrack, ContinueSignature %>" runat="server" OnClick="btnContinuarFirma_OnClick" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="UdpLocationModify" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgEditLocationInfo" runat="server">
    <asp:Label ID="lblRazonSocial" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BusinessName %>" /> <asp:TextBox ID="txtRazonSocial" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtRazonSocial" ValidationGroup="EditLocation" />
    <asp:Label ID="lblRFC" runat="server" />
    RFC <asp:TextBox ID="txtRFC" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtRFC" ValidationGroup="EditLocation" />
    <table><tr id="trEditarDireccion" runat="server"><td></td></tr></table>
    <asp:Label ID="lblAddress" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Address %>" /> <asp:TextBox ID="txtAddress" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtAddress" ValidationGroup="EditLocation" />
    <table><tr id="trEditarStreet" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEditarStreet" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Street %>" /> <asp:TextBox ID="txtEditarStreet" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtEditarStreet" ValidationGroup="EditLocation" />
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
    <asp:CompareValidator ID="rfvCountry" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="dropCountry" Operator="NotEqual" ValueToCompare="-1" ValidationGroup="EditLocation" />
    <asp:Label ID="lblState" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:DropDownList ID="dropState" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropState_SelectedIndexChanged" />
    <asp:Label ID="lblCity" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <asp:DropDownList ID="dropCity" runat="server" />
    <asp:Label ID="lblCP" runat="server" />
    CP <asp:TextBox ID="txtCP" runat="server" />
    <asp:Button ID="btnCloseDialog" Text="<%$ Resources:SupplyTrack, CloseDialog %>" runat="server" OnClick="btnEditLocationClose_OnClick" />
    </dramwind:Dialog>
    <dramflyo:Flyout ID="flyOrder" runat="server" />
    <dramflyo:Flyout ID="flyReception" runat="server" />
    <dramflyo:Flyout ID="Flyout" runat="server" />
    <asp:Panel ID="Temp" runat="server" />
    <asp:HiddenField ID="vsMaterialesNoCoded" runat="server" />
    <asp:HiddenField ID="IdsNoCoded" runat="server" />
<script type="text/javascript">
function ShowBlockFieldsMessage() { alert('<%= GetGlobalResourceObject("SupplyTrack", "DocumentRelatedToAnotherInvoice") %>'); }
function ShowBlockFieldsMessageDisabled(button) { ShowBlockFieldsMessage(); return false; }
</script>
<script type="text/javascript">
function materialClass_change(combo, index) {
    var hidden = stControl('vsMaterialesNoCoded'), values = hidden.value ? hidden.value.split(',') : [];
    while (values.length <= index) values.push('0');
    values[index] = combo.value;
    hidden.value = values.join(',');
}
function openLandedCostWindow(idInvoice) { stOpenWindow('Pop_LandedCost.aspx?IdInvoice=' + idInvoice); }
// a line's Edit: Pop_AddEditInvoiceItem with that line loaded (its quantities and price open while the invoice is)
function editInvoiceItem(idInvoice, idInvoiceDetail) { stOpenWindow('Pop_AddEditInvoiceItem.aspx?IdInvoice=' + idInvoice + '&Sale=True&idInvoiceDetail=' + idInvoiceDetail + '&update=true', 750, 550); }
// a line's Delete: the grid's DeleteCommand with that line, set as the button posts the form (after the row's own click,
// which sets the line as the record selected)
function deleteInvoiceItem(id) { var f = document.forms[0]; f.addEventListener('submit', function () { f.elements['<%= grdPurchaseInvoiceItems.UniqueID %>'].value = 'delete|IdDetalleFactura=' + id; }, { once: true }); }
function sendMainx30() { __doPostBack('SendMainx30ToCustomBroker', '<%= bFTPSendMainx30ToCustomBrokerFTP %>'); }
function openLinkInvoice() { stOpenWindow('<%= ResolveUrl("~/WEB/Forms/Pop_LinkInvoicePedimento.aspx") %>?IdInvoice=' + document.getElementById('<%= hdnInvoiceId.ClientID %>').value); }
function openUpdateUUID() { stOpenWindow('<%= ResolveUrl("~/WEB/Forms/Pop_SearchSaleInvoiceCFDI.aspx") %>?IdInvoice=' + document.getElementById('<%= hdnInvoiceId.ClientID %>').value); }
</script>
</asp:Content>
