<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddSameInvoice" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_AddSameInvoice (module 10): a new invoice made as a copy of an existing one (purchase or sale). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdnFactura" runat="server" />
    <asp:HiddenField ID="hdnUM" runat="server" />
    <asp:HiddenField ID="hdnIdRecepcion" runat="server" />
    <asp:HiddenField ID="hdnIdContract" runat="server" />
    <asp:HiddenField ID="hdnInvoiceId" runat="server" />
    <asp:HiddenField ID="hdnAuthorize" runat="server" />
    <asp:HiddenField ID="hdnlblOrders" runat="server" />
    <asp:HiddenField ID="hdnSameSupplier" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnDateInvoice" runat="server" />
    <asp:HiddenField ID="hdnCancel" runat="server" />
    <asp:HiddenField ID="hdnLink" runat="server" />
    <asp:HiddenField ID="hdnUnlink" runat="server" />
    <asp:HiddenField ID="hdnModify" runat="server" />
    <asp:HiddenField ID="hdnEdit" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:UpdatePanel ID="udpGeneral" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblExceptions" runat="server" />
    <ajax:CollapsiblePanelExtender ID="CollapsiblePanelExtender1" runat="server" />
    <table id="tblInvoiceData" runat="server"><tr><td></td></tr></table>
    <asp:Image ID="imgExpandInvoiceData" runat="server" />
    <div id="divInvoiceData" runat="server"></div>
    <asp:Panel ID="pnlInvoiceData" runat="server" />
    <asp:Label ID="lblHeaderMessagesInvoiceData" runat="server" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="lblInvoiceNumber" runat="server" />
    <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:RequiredFieldValidator ID="requiredtxtInvoiceNumber" runat="server" ControlToValidate="txtInvoiceNumber" Text="*" />
    <asp:Label ID="lblInvoiceType" runat="server" />
    <asp:DropDownList ID="ddlInvoiceType" runat="server" />
    <asp:CompareValidator ID="cmvInvoiceType" runat="server" ControlToValidate="ddlInvoiceType" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblControlNumber" runat="server" />
    <asp:TextBox ID="txtControlNumber" runat="server" />
    <asp:Label ID="lblInvoiceDate" runat="server" />
    <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="dteInvoice" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" OnDateChanged="dteInvoice_DateChanged" />
    <asp:RequiredFieldValidator ID="vldRequieredInvoiceDate" runat="server" ControlToValidate="txtInvoiceDate" Text="*" />
    <ajax:MaskedEditExtender ID="mskInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldInvoiceDate" runat="server" ControlExtender="mskInvoiceDate" ControlToValidate="txtInvoiceDate" Text="*" />
    <asp:Label ID="lblSupplierLocation" runat="server" />
    <asp:HiddenField ID="hdnSupplierLocationId" runat="server" />
    <asp:HiddenField ID="hdnSupplierId" runat="server" />
    <asp:Label ID="lblCustomerLocation" runat="server" />
    <asp:HiddenField ID="hdnCustomerLocationId" runat="server" />
    <asp:HiddenField ID="hdnCustomerId" runat="server" />
    <asp:Label ID="lblSupplierNumber" runat="server" />
    <asp:TextBox ID="txtSupplierLocation" runat="server" />
    <asp:HiddenField ID="hdnSupplierLocationNumber" runat="server" />
    <asp:Button ID="btnValidateSupplierLocation" Text="<%$ Resources:SupplyTrack, ValidateSupplierLocation %>" runat="server" CausesValidation="false" OnClick="btnValidateSupplierLocation_Click1" />
    <input type="button" id="btnOpenSearchSupplierLocation" value="<%$ Resources:SupplyTrack, SearchSupplierLocation %>" runat="server" onclick="OpenWindowSearchSupplierLocation()" />
    <asp:Button ID="btnDeleteSupplier" runat="server" CausesValidation="false" OnClick="btnDeletesupplier_Click" />
    <asp:RequiredFieldValidator ID="rfvSupplierLocation" runat="server" ControlToValidate="txtSupplierLocation" Text="*" />
    <asp:Label ID="lblCustomerNumber" runat="server" />
    <asp:TextBox ID="txtCustomerLocation" runat="server" />
    <asp:HiddenField ID="hdnCustomerLocationNumber" runat="server" />
    <asp:Button ID="btnValidateCustomerLocation" Text="<%$ Resources:SupplyTrack, ValidateCustomerLocation %>" runat="server" CausesValidation="false" OnClick="btnValidateCustomerLocation_Click1" />
    <input type="button" id="btnOpenSearchCustomerLocation" runat="server" value="..." onclick="OpenWindowSearchCustomerLocation()" />
    <asp:RequiredFieldValidator ID="rfvCustomerLocation" runat="server" ControlToValidate="txtCustomerLocation" Text="*" />
    <asp:Label ID="lblSupplierEntityNumber" runat="server" />
    <asp:Label ID="lblInfoSupplierEntityNumber" runat="server" />
    <asp:Label ID="lblCustomerEntityNumber" runat="server" />
    <asp:Label ID="lblInfoCustomerEntityNumber" runat="server" />
    <asp:Label ID="lblSupplierName" runat="server" />
    <asp:Label ID="lblInfoSupplierName" runat="server" />
    <asp:Label ID="lblCustomerName" runat="server" />
    <asp:Label ID="lblInfoCustomerName" runat="server" />
    <asp:Label ID="lblSupplierAdress" runat="server" />
    <asp:Label ID="lblInfoSupplierAdress" runat="server" />
    <asp:Label ID="lblCustomerAdress" runat="server" />
    <asp:Label ID="lblInfoCustomerAdress" runat="server" />
    <asp:Label ID="lblSupplierCity" runat="server" />
    <asp:Label ID="lblSupplierZipCode" runat="server" />
    <asp:Label ID="lblInfoSupplierCity" runat="server" />
    <asp:Label ID="lblInfoSupplierZipCode" runat="server" />
    <asp:Label ID="lblCustomerCity" runat="server" />
    <asp:Label ID="lblCustomerZipCode" runat="server" />
    <asp:Label ID="lblInfoCustomerCity" runat="server" />
    <asp:Label ID="lblInfoCustomerZipCode" runat="server" />
    <asp:Label ID="lblSupplierState" runat="server" />
    <asp:Label ID="lblInfoSupplierState" runat="server" />
    <asp:Label ID="lblCustomerState" runat="server" />
    <asp:Label ID="lblInfoCustomerState" runat="server" />
    <asp:Label ID="lblSupplierCountry" runat="server" />
    <asp:Label ID="lblInfoSupplierCountry" runat="server" />
    <asp:Label ID="lblCustomerCountry" runat="server" />
    <asp:Label ID="lblInfoCustomerCountry" runat="server" />
    <asp:Label ID="lblSupplierTaxId" runat="server" />
    <asp:Label ID="lblInfoSupplierTaxId" runat="server" />
    <asp:Label ID="lblCustomerTaxId" runat="server" />
    <asp:Label ID="lblInfoCustomerTaxId" runat="server" />
    <asp:Label ID="lblSupplierLocationType" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationType" runat="server" />
    <asp:Label ID="lblCustomerLocationType" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationType" runat="server" />
    <asp:Label ID="lblSupplierLocationAddress" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationAddress" runat="server" />
    <asp:Label ID="lblCustomerLocationAddress" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationAddress" runat="server" />
    <asp:Label ID="lblSupplierLocationCity" runat="server" />
    <asp:Label ID="lblSupplierLocationZipCode" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationCity" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationZipCode" runat="server" />
    <asp:Label ID="lblCustomerLocationCity" runat="server" />
    <asp:Label ID="lblCustomerLocationZipCode" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationCity" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationZipCode" runat="server" />
    <asp:Label ID="lblSupplierLocationState" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationState" runat="server" />
    <asp:Label ID="lblCustomerLocationState" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationState" runat="server" />
    <asp:Label ID="lblSupplierLocationCountry" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationCountry" runat="server" />
    <asp:Label ID="lblCustomerLocationCountry" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationCountry" runat="server" />
    <table id="tableCarrierBack" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblCarrierLocation" runat="server" />
    <asp:HiddenField ID="hdnCarrierLocationId" runat="server" />
    <asp:Label ID="lblDestination" runat="server" />
    <asp:HiddenField ID="hdnDestinationLocationId" runat="server" />
    <asp:HiddenField ID="hdnDestinationId" runat="server" />
    <asp:Label ID="lblCarrierNumber" runat="server" />
    <asp:TextBox ID="txtCarrierLocation" runat="server" />
    <asp:HiddenField ID="hdnCarrierLocationNumber" runat="server" />
    <asp:Button ID="btnValidateCarrier" Text="<%$ Resources:SupplyTrack, ValidateCarrier %>" runat="server" CausesValidation="false" OnClick="btnValidateCarrier_Click" />
    <input type="button" id="btnOpenSearchCarrier" value="<%$ Resources:SupplyTrack, SearchCarrier %>" runat="server" onclick="OpenWindowSearchCarrierLocation()" />
    <asp:Label ID="lblDestinationNumber" runat="server" />
    <asp:TextBox ID="txtDestinationLocation" runat="server" />
    <asp:HiddenField ID="hdnDestinationLocationNumber" runat="server" />
    <asp:Button ID="btnValidateDestination" Text="<%$ Resources:SupplyTrack, ValidateDestination %>" runat="server" CausesValidation="false" OnClick="btnValidateDestination_Click1" />
    <input type="button" id="btnSearchDestinationLocation" value="<%$ Resources:SupplyTrack, SearchDestinationLocation %>" runat="server" onclick="OpenWindowSearchDestinationLocation()" />
    <asp:RequiredFieldValidator ID="rfvDestinationLocation" runat="server" ControlToValidate="txtDestinationLocation" Text="*" />
    <asp:Label ID="lblCarrierName" runat="server" />
    <asp:Label ID="lblInfoCarrierName" runat="server" />
    <asp:Label ID="lblDestinationEntityNumber" runat="server" />
    <asp:Label ID="lblInfoDestinationEntityNumber" runat="server" />
    <asp:Label ID="lblCarrierAdress" runat="server" />
    <asp:Label ID="lblInfoCarrierAdress" runat="server" />
    <asp:Label ID="lblDestinationName" runat="server" />
    <asp:Label ID="lblInfoDestinationName" runat="server" />
    <asp:Label ID="lblCarrierCity" runat="server" />
    <asp:Label ID="lblCarrierZipCode" runat="server" />
    <asp:Label ID="lblInfoCarrierCity" runat="server" />
    <asp:Label ID="lblInfoCarrierZipCode" runat="server" />
    <asp:Label ID="lblDestinationLocationType" runat="server" />
    <asp:Label ID="lblInfoDestinationLocationType" runat="server" />
    <asp:Label ID="lblCarrierState" runat="server" />
    <asp:Label ID="lblInfoCarrierState" runat="server" />
    <asp:Label ID="lblDestinationLocationAdress" runat="server" />
    <asp:Label ID="lblInfoDestinationLocationAdress" runat="server" />
    <asp:Label ID="lblCarrierCountry" runat="server" />
    <asp:Label ID="lblInfoCarrierCountry" runat="server" />
    <asp:Label ID="lblDestinationLocationCity" runat="server" />
    <asp:Label ID="lblDestinationLocationZipCode" runat="server" />
    <asp:Label ID="lblInfoDestinationLocationCity" runat="server" />
    <asp:Label ID="lblInfoDestinationLocationZipCode" runat="server" />
    <asp:Label ID="lblDestinationLocationState" runat="server" />
    <asp:Label ID="lblInfoDestinationLocationState" runat="server" />
    <asp:Label ID="lblDestinationLocationCountry" runat="server" />
    <asp:Label ID="lblInfoDestinationLocationCountry" runat="server" />
    <table><tr><td id="tdlblOrder" runat="server"></td></tr></table>
    <asp:Label ID="lblOrder" runat="server" />
    <table><tr><td id="tdOrder" runat="server"></td></tr></table>
    <asp:TextBox ID="txtOrder" runat="server" />
    <asp:HiddenField ID="hdnOrderId" runat="server" />
    <asp:Button ID="btnValidateOrder" Text="<%$ Resources:SupplyTrack, ValidateOrder %>" runat="server" CausesValidation="false" OnClick="btnValidateOrder_Click" />
    <input type="button" id="btnOpenSearchOrder" value="<%$ Resources:SupplyTrack, SearchOrder %>" runat="server" onclick="OpenWindowSearchOrder()" />
    <asp:Label ID="lblPurchaser" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <asp:Label ID="lblCurrency" runat="server" />
    <webc:DropDownListEx ID="cmbCurrency" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbCurrency_SelectedIndexChanged" />
    <asp:Button ID="btnValidateCurrency" Text="<%$ Resources:SupplyTrack, ValidateCurrency %>" runat="server" CausesValidation="false" OnClick="btnValidateCurrency_Click" />
    <input type="button" id="btnOpenSearchCurrency" value="<%$ Resources:SupplyTrack, SearchCurrency %>" runat="server" onclick="OpenWindowSearchCurrency()" />
    <asp:CompareValidator ID="vldCurrency" runat="server" ControlToValidate="txtCurrencyFactor" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:Label ID="lblPaymentTerms" runat="server" />
    <webc:DropDownListEx ID="cmbPaymentTerms" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbPaymentTerms_SelectedIndexChanged" />
    <asp:Button ID="btnValidatePayment" Text="<%$ Resources:SupplyTrack, ValidatePayment %>" runat="server" CausesValidation="false" OnClick="btnValidatePayment_Click" />
    <input type="button" id="btnOpenSearchPayment" value="<%$ Resources:SupplyTrack, SearchPayment %>" runat="server" onclick="OpenWindowSearchPayment()" />
    <asp:CompareValidator ID="vldPaymentTerms" runat="server" ControlToValidate="txtAmountRetention" Operator="DataTypeCheck" Type="Currency" Text="*" />
    <asp:Label ID="lblPaymentTermsDescription" runat="server" />
    <asp:Label ID="lblCurrencyFactor" runat="server" />
    <asp:TextBox ID="txtCurrencyFactor" runat="server" />
    <asp:RegularExpressionValidator ID="revCurrencyFactor" runat="server" ControlToValidate="txtCurrencyFactor" ValidationExpression=".*" Text="*" />
    <asp:RequiredFieldValidator ID="vldCurrencyFactor" runat="server" ControlToValidate="txtCurrencyFactor" Text="*" />
    <asp:Label ID="lblIncoterm" runat="server" />
    <webc:DropDownListEx ID="cmbIncoterm" runat="server" />
    <asp:Button ID="btnValidateIncoterm" Text="<%$ Resources:SupplyTrack, ValidateIncoterm %>" runat="server" CausesValidation="false" OnClick="btnValidateIncoterm_Click" />
    <input type="button" id="btnOpenSearchIncoterm" value="<%$ Resources:SupplyTrack, SearchIncoterm %>" runat="server" onclick="OpenWindowSearchIncoterm()" />
    <asp:CompareValidator ID="vldIncoterms" runat="server" ControlToValidate="ddlInvoiceType" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblCurrencyChange" runat="server" />
    <asp:TextBox ID="txtCurrencyChange" runat="server" />
    <asp:RegularExpressionValidator ID="revCurrencyChange" runat="server" ControlToValidate="txtCurrencyChange" ValidationExpression=".*" Text="*" />
    <asp:RequiredFieldValidator ID="rfvCurrencyChange" runat="server" ControlToValidate="txtCurrencyChange" Text="*" />
    <asp:Label ID="lblBank" runat="server" />
    <table id="tblBank" runat="server"><tr><td></td></tr></table>
    <webc:DropDownListEx ID="cmbBank" runat="server" />
    <asp:Button ID="btnValidateBank" Text="<%$ Resources:SupplyTrack, ValidateBank %>" runat="server" CausesValidation="false" OnClick="btnValidateBank_Click" />
    <input type="button" id="btnOpenSearchBank" value="<%$ Resources:SupplyTrack, SearchBank %>" runat="server" onclick="OpenWindowSearchBank()" />
    <asp:Label ID="lblContract" runat="server" />
    <asp:TextBox ID="txtContract" runat="server" />
    <asp:Button ID="btnValidateContract" Text="<%$ Resources:SupplyTrack, ValidateContract %>" runat="server" CausesValidation="false" OnClick="btnValidateContract_Click" />
    <input type="button" id="btnSearchContract" value="<%$ Resources:SupplyTrack, SearchContract %>" runat="server" onclick="OpenWindowSearchContract()" />
    <asp:Label ID="lblActive" runat="server" />
    <asp:CheckBox ID="chkActive" runat="server" />
    <asp:Label ID="lblObservations" runat="server" />
    <asp:TextBox ID="txtObservations" runat="server" />
    <asp:Button ID="btnValidateObservations" Text="<%$ Resources:SupplyTrack, ValidateObservations %>" runat="server" CausesValidation="false" OnClick="btnValidateObservations_Click" />
    <input type="button" id="btnSearchObservations" value="<%$ Resources:SupplyTrack, SearchObservations %>" runat="server" onclick="OpenWindowSearchObservations()" />
    <asp:RegularExpressionValidator ID="vldtxtObservations" runat="server" ControlToValidate="txtObservations" ValidationExpression=".*" Text="*" />
    <table id="tblTotals" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblSubTotal" runat="server" />
    <asp:Label ID="lblInfoSubTotal" runat="server" Text="0.000" />
    <asp:Label ID="lblInfoTaxes" runat="server" Text="0.000" />
    <asp:Label ID="lblRetention" runat="server" />
    <asp:Label ID="lblRetentions" runat="server" Text="0.000" />
    <input type="button" id="btnRetentions" value="<%$ Resources:SupplyTrack, Retentions %>" runat="server" />
    <asp:Label ID="lblAdvances" runat="server" />
    <asp:TextBox ID="txtAdvances" runat="server" Text="0.000" />
    <input type="button" id="btnAddAdvances" value="<%$ Resources:SupplyTrack, AddAdvances %>" runat="server" onclick="OpenWindowAddAdvances()" />
    <asp:RequiredFieldValidator ID="vldAdvances" runat="server" ControlToValidate="txtAdvances" Text="*" />
    <asp:RegularExpressionValidator ID="revAdvances" runat="server" ControlToValidate="txtAdvances" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblInfoTotalValue" runat="server" Text="0.000" />
    <asp:Label ID="lblSubTotalUSD" runat="server" />
    <asp:Label ID="lblInfoSubtotalUSD" runat="server" Text="0.000" />
    <asp:Label ID="lblHeaderMessages" runat="server" />
    <ajax:CollapsiblePanelExtender ID="cllPartstails" runat="server" />
    <div id="tblHeaderParts" runat="server"></div>
    <table id="tblPartsDetails" runat="server"><tr><td></td></tr></table>
    <asp:Image ID="imgExpanPartsDetails" runat="server" />
    <div id="divPartsDetails" runat="server"></div>
    <asp:Panel ID="pnlPartsDetails" runat="server" />
    <div id="tblPartDetail" runat="server"></div>
    <asp:Label ID="lblGetSameOrder" runat="server" />
    <input type="checkbox" id="chkGetSameOrder" runat="server" />
    <asp:DataGrid ID="grdPurchaseInvoiceItems1" runat="server" AutoGenerateColumns="false" OnItemDataBound="grdPurchaseInvoiceItems1_ItemDataBound">
        <Columns>
            <asp:BoundColumn DataField="IdPartesXOrdenCompra" Visible="false" />
            <asp:BoundColumn DataField="NumeroOrden" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>"><ItemTemplate><asp:LinkButton ID="lnkOrden" runat="server" Text='<%# Eval("ReleaseNumber") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, PartNumber %>"><ItemTemplate><asp:LinkButton ID="lnkParte" runat="server" Text='<%# Eval("NumeroParte") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="FechaEntrega" HeaderText="<%$ Resources:SupplyTrack, DeliveryDate %>" DataFormatString="{0:d}" />
            <asp:BoundColumn DataField="CantidadOrden" HeaderText="<%$ Resources:SupplyTrack, OrderQuantity %>" />
            <asp:BoundColumn DataField="QuantityRest" HeaderText="<%$ Resources:SupplyTrack, RemainingQuantity %>" />
            <asp:BoundColumn DataField="ReleaseQuantity" HeaderText="<%$ Resources:SupplyTrack, ReleaseQuantity %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, QuantityToInvoiceUMC %>"><ItemTemplate><asp:TextBox ID="txtCantidadPorFacturarUMC" runat="server" Text='<%# Eval("CantidadPorFacturarUMC") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, UMC %>"><ItemTemplate><%# Eval("UMC") %><asp:CheckBox ID="chkSeleccionado" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>"><ItemTemplate><asp:TextBox ID="txtPrecioUnitario" runat="server" Text='<%# Eval("PrecioUnitario") %>' /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <div id="tblServiceDetail" runat="server"></div>
    <asp:Label ID="lblGetSameServiceDetails" runat="server" />
    <input type="checkbox" id="chkGetSameServiceDetails" runat="server" />
    <asp:DataGrid ID="grdPurchaseInvoiceServiceItems1" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="IdDetalleFacturaServicio" Visible="false" />
            <asp:BoundColumn DataField="IdServicio" Visible="false" />
            <asp:BoundColumn Visible="false" DataField="IdDetalleFacturaServicio" />
            <asp:BoundColumn DataField="NumeroServicio" HeaderText="<%$ Resources:SupplyTrack, ServiceNumber %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Observations %>"><ItemTemplate><asp:TextBox ID="txtObservaciones" runat="server" Text='<%# Eval("Observaciones") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate><asp:TextBox ID="txtCantidad" runat="server" Text='<%# Eval("Cantidad") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>"><ItemTemplate><asp:TextBox ID="txtPrecioUnitario" runat="server" Text='<%# Eval("PrecioUnitario") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkSeleccionado" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnAply" runat="server" OnClick="btnAply_Click" />
    <dramwind:Dialog ID="dlgRetention" runat="server" />
    <asp:UpdatePanel ID="updRetentions" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <webc:DropDownListEx ID="ddlRetention" runat="server" />
    <asp:CompareValidator ID="cvRetention" runat="server" ControlToValidate="txtAmountRetention" Operator="DataTypeCheck" Type="Currency" ValidationGroup="Retention" Text="*" />
    <asp:CustomValidator ID="cuvRepeatedRetention" runat="server" ControlToValidate="ddlRetention" OnServerValidate="cuvRepeatedRetention_ServerValidate" ValidationGroup="Retention" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AmountRetention %>" /> <asp:TextBox ID="txtAmountRetention" runat="server" />
    <asp:RequiredFieldValidator ID="rfvAmount" runat="server" ControlToValidate="txtAmountRetention" ValidationGroup="Retention" Text="*" />
    <asp:CompareValidator ID="cvAmount" runat="server" ControlToValidate="txtAmountRetention" Operator="DataTypeCheck" Type="Currency" ValidationGroup="Retention" Text="*" />
    <asp:Button ID="btnAddRetention" Text="<%$ Resources:SupplyTrack, AddRetention %>" runat="server" OnClick="btnAddRetention_Click" ValidationGroup="Retention" />
    <table id="tblGridDetalle" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdRetentions" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdRetentions_RowDataBound" OnRowEditing="grdRetentions_RowEditing" OnRowCancelingEdit="grdRetentions_RowCancelingEdit" OnRowUpdating="grdRetentions_RowUpdating" OnRowDeleting="grdRetentions_RowDeleting">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Retention %>"><ItemTemplate><%# Eval("RetentionName") %></ItemTemplate><EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Retention %>" /> <asp:DropDownList ID="ddlGrdRetention" runat="server" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Amount %>"><ItemTemplate><%# Eval("Amount") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtGrdAmountRetention" runat="server" Text='<%# Eval("Amount") %>' /></EditItemTemplate></asp:TemplateField>
            <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" EditText="<%$ Resources:SupplyTrack, Edit %>" DeleteText="<%$ Resources:SupplyTrack, Delete %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
        </Columns>
    </asp:GridView>
</asp:Content>
