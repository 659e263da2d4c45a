<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CompleteInvoiceCFDI" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<%-- Pag_CompleteInvoiceCFDI (module 12): an invoice completed from a loaded CFDI (IdInvoiceCFD; SCM=1 services). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdnFactura" runat="server" />
    <asp:HiddenField ID="hdnUM" runat="server" />
    <asp:HiddenField ID="hdnIdRecepcion" runat="server" />
    <asp:HiddenField ID="hdnIdContract" runat="server" />
    <asp:HiddenField ID="hdnInvoiceId" runat="server" />
    <asp:HiddenField ID="hdnAuthorize" runat="server" />
    <asp:HiddenField ID="hdnlblOrders" runat="server" />
    <asp:HiddenField ID="hdnDateInvoice" runat="server" />
    <asp:HiddenField ID="hdnIdInvoiceDetailCFD" runat="server" />
    <asp:HiddenField ID="hdnIdInvoiceCFD" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <input type="button" id="btnPrint" value="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="udpMesages" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblExceptions" runat="server" />
    <asp:UpdatePanel ID="udpSummary" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="labelInvoiceState" runat="server"></div>
    <div id="lblInvoiceNumberHeaderData" runat="server"></div>
    <div id="lblInvoiceSerieHeaderData" runat="server"></div>
    <div id="lblInvoiceDateHeaderData" runat="server"></div>
    <div id="lblSupplierHeaderData" runat="server"></div>
    <div id="lblDEstinationLocationHeaderData" runat="server"></div>
    <asp:UpdatePanel ID="udpGeneral" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblHeaderMessagesInvoiceData" runat="server" />
    <asp:Label ID="lblMessages" runat="server" />
    <div id="divAuthorized" runat="server"></div>
    <div id="divReject" runat="server"></div>
    <asp:TextBox ID="txtSerie" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtSerie" Text="*" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtSerie" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblFechaLiberacion" runat="server" />
    <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:RequiredFieldValidator ID="requiredtxtInvoiceNumber" runat="server" ControlToValidate="txtInvoiceNumber" Text="*" />
    <asp:RegularExpressionValidator ID="revInvoiceNumber" runat="server" ControlToValidate="txtInvoiceNumber" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblInvoiceType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceType %>" /> <asp:DropDownList ID="ddlInvoiceType" runat="server" />
    <asp:CompareValidator ID="cmvInvoiceType" runat="server" ControlToValidate="ddlInvoiceType" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal ID="Literal1" runat="server" />
    <asp:Label ID="lblInvoiceERPType" runat="server" />
    <asp:Label ID="lblControlNumber" runat="server" />
    <asp:TextBox ID="txtControlNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="dteInvoice" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" OnDateChanged="dteInvoice_DateChanged1" />
    <asp:RequiredFieldValidator ID="vldRequieredInvoiceDate" runat="server" ControlToValidate="txtInvoiceDate" Text="*" />
    <ajax:MaskedEditExtender ID="mskInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldInvoiceDate" runat="server" ControlExtender="mskInvoiceDate" ControlToValidate="txtInvoiceDate" Text="*" />
    <asp:HiddenField ID="hdnSupplierLocationId" runat="server" />
    <asp:HiddenField ID="hdnSupplierId" runat="server" />
    <asp:HiddenField ID="hdnCustomerLocationId" runat="server" />
    <asp:HiddenField ID="hdnCustomerId" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierLocation %>" /> <asp:TextBox ID="txtSupplierLocation" runat="server" />
    <asp:HiddenField ID="hdnSupplierLocationNumber" runat="server" />
    <asp:Button ID="btnValidateSupplierLocation" Text="<%$ Resources:SupplyTrack, ValidateSupplierLocation %>" runat="server" CausesValidation="false" OnClick="btnValidateSupplierLocation_Click" />
    <input type="button" id="btnOpenSearchSupplierLocation" value="<%$ Resources:SupplyTrack, SearchSupplierLocation %>" runat="server" onclick="OpenWindowSearchSupplierLocation()" />
    <asp:Button ID="btnDeleteSupplier" Text="<%$ Resources:SupplyTrack, DeleteSupplier %>" runat="server" OnClick="btnDeletesupplier_Click" />
    <asp:RequiredFieldValidator ID="rfvSupplierLocation" runat="server" ControlToValidate="txtSupplierLocation" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomerLocation %>" /> <asp:TextBox ID="txtCustomerLocation" runat="server" />
    <asp:HiddenField ID="hdnCustomerLocationNumber" runat="server" />
    <asp:Button ID="btnValidateCustomerLocation" Text="<%$ Resources:SupplyTrack, ValidateCustomerLocation %>" runat="server" CausesValidation="false" OnClick="btnValidateCustomerLocation_Click1" />
    <input type="button" id="btnOpenSearchCustomerLocation" runat="server" value="..." onclick="OpenWindowSearchCustomerLocation()" />
    <asp:RequiredFieldValidator ID="rfvCustomerLocation" runat="server" ControlToValidate="txtCustomerLocation" Text="*" />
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
    <asp:Label ID="lblInfoSupplierLocationState" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationState" runat="server" />
    <asp:Label ID="lblInfoSupplierLocationCountry" runat="server" />
    <asp:Label ID="lblInfoCustomerLocationCountry" runat="server" />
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
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationLocation %>" /> <asp:TextBox ID="txtDestinationLocation" runat="server" />
    <asp:HiddenField ID="hdnDestinationLocationNumber" runat="server" />
    <asp:Button ID="btnValidateDestination" Text="<%$ Resources:SupplyTrack, ValidateDestination %>" runat="server" CausesValidation="false" OnClick="btnValidateDestination_Click1" />
    <input type="button" id="btnSearchDestinationLocation" value="<%$ Resources:SupplyTrack, SearchDestinationLocation %>" runat="server" onclick="OpenWindowSearchDestinationLocation()" />
    <asp:RequiredFieldValidator ID="rfvDestinationLocation" runat="server" ControlToValidate="txtDestinationLocation" Text="*" />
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
    <asp:Label ID="lblOrder" runat="server" />
    <asp:TextBox ID="txtOrder" runat="server" />
    <asp:HiddenField ID="hdnOrderId" runat="server" />
    <asp:Button ID="btnValidateOrder" Text="<%$ Resources:SupplyTrack, ValidateOrder %>" runat="server" CausesValidation="false" OnClick="btnValidateOrder_Click" />
    <input type="button" id="btnOpenSearchOrder" value="<%$ Resources:SupplyTrack, SearchOrder %>" runat="server" onclick="OpenWindowSearchOrder()" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Buyer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <webc:DropDownListEx ID="cmbCurrency" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbCurrency_SelectedIndexChanged" />
    <asp:Button ID="btnValidateCurrency" Text="<%$ Resources:SupplyTrack, ValidateCurrency %>" runat="server" CausesValidation="false" OnClick="btnValidateCurrency_Click" />
    <input type="button" id="btnOpenSearchCurrency" value="<%$ Resources:SupplyTrack, SearchCurrency %>" runat="server" onclick="OpenWindowSearchCurrency()" />
    <asp:CompareValidator ID="vldCurrency" runat="server" ControlToValidate="cmbCurrency" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:Label ID="lblPaymentTerms" runat="server" />
    <webc:DropDownListEx ID="cmbPaymentTerms" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbPaymentTerms_SelectedIndexChanged" />
    <asp:Button ID="btnValidatePayment" Text="<%$ Resources:SupplyTrack, ValidatePayment %>" runat="server" CausesValidation="false" OnClick="btnValidatePayment_Click" />
    <input type="button" id="btnOpenSearchPayment" value="<%$ Resources:SupplyTrack, SearchPayment %>" runat="server" onclick="OpenWindowSearchPayment()" />
    <asp:CompareValidator ID="vldPaymentTerms" runat="server" ControlToValidate="cmbPaymentTerms" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:Label ID="lblPaymentTermsDescription" runat="server" />
    <asp:TextBox ID="txtCurrencyFactor" runat="server" />
    <asp:RegularExpressionValidator ID="revCurrencyFactor" runat="server" ControlToValidate="txtCurrencyFactor" ValidationExpression="\d+(\.\d+)?" Text="*" />
    <asp:RequiredFieldValidator ID="vldCurrencyFactor" runat="server" ControlToValidate="txtCurrencyFactor" Text="*" />
    <webc:DropDownListEx ID="cmbIncoterm" runat="server" />
    <asp:Button ID="btnValidateIncoterm" Text="<%$ Resources:SupplyTrack, ValidateIncoterm %>" runat="server" CausesValidation="false" OnClick="btnValidateIncoterm_Click" />
    <input type="button" id="btnOpenSearchIncoterm" value="<%$ Resources:SupplyTrack, SearchIncoterm %>" runat="server" onclick="OpenWindowSearchIncoterm()" />
    <asp:CompareValidator ID="vldIncoterms" runat="server" ControlToValidate="cmbIncoterm" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyChange %>" /> <asp:TextBox ID="txtCurrencyChange" runat="server" />
    <asp:Image ID="imgWarningCurrency" runat="server" />
    <asp:RegularExpressionValidator ID="revCurrencyChange" runat="server" ControlToValidate="txtCurrencyChange" ValidationExpression="\d+(\.\d+)?" Text="*" />
    <asp:RequiredFieldValidator ID="rfvCurrencyChange" runat="server" ControlToValidate="txtCurrencyChange" Text="*" />
    <asp:Label ID="lblBank" runat="server" />
    <table id="tblBank" runat="server"><tr><td></td></tr></table>
    <webc:DropDownListEx ID="cmbBank" runat="server" />
    <asp:Button ID="btnValidateBank" Text="<%$ Resources:SupplyTrack, ValidateBank %>" runat="server" CausesValidation="false" OnClick="btnValidateBank_Click" />
    <input type="button" id="btnOpenSearchBank" value="<%$ Resources:SupplyTrack, SearchBank %>" runat="server" onclick="OpenWindowSearchBank()" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Contract %>" /> <asp:TextBox ID="txtContract" runat="server" />
    <asp:Button ID="btnValidateContract" Text="<%$ Resources:SupplyTrack, ValidateContract %>" runat="server" CausesValidation="false" OnClick="btnValidateContract_Click" />
    <input type="button" id="btnSearchContract" value="<%$ Resources:SupplyTrack, SearchContract %>" runat="server" onclick="OpenWindowSearchContract()" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtObservations" runat="server" />
    <input type="button" id="btnSearchObservations" value="<%$ Resources:SupplyTrack, SearchObservations %>" runat="server" onclick="OpenWindowSearchObservations()" />
    <asp:Button ID="btnValidateObservations" Text="<%$ Resources:SupplyTrack, ValidateObservations %>" runat="server" CausesValidation="false" OnClick="btnValidateObservations_Click" />
    <asp:RegularExpressionValidator ID="vldtxtObservations" runat="server" ControlToValidate="txtObservations" ValidationExpression=".*" Text="*" />
    <table id="tblTotals" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblSubTotal" runat="server" />
    <asp:Label ID="lblInfoSubTotal" runat="server" />
    <asp:Label ID="lblInfoTaxes" runat="server" Text="0" />
    <asp:Label ID="lblRetention" runat="server" />
    <asp:Label ID="lblRetentionValue" runat="server" />
    <input type="button" id="btnRetentions" value="<%$ Resources:SupplyTrack, Retentions %>" runat="server" />
    <asp:Label ID="lblAdvances" runat="server" />
    <asp:TextBox ID="txtAdvances" runat="server" />
    <input type="button" id="btnAddAdvances" value="<%$ Resources:SupplyTrack, AddAdvances %>" runat="server" onclick="OpenWindowAddAdvances()" />
    <asp:RequiredFieldValidator ID="vldAdvances" runat="server" ControlToValidate="txtAdvances" Text="*" />
    <asp:RegularExpressionValidator ID="revAdvances" runat="server" ControlToValidate="txtAdvances" ValidationExpression="\d+(\.\d+)?" Text="*" />
    <asp:Label ID="lblInfoTotalValue" runat="server" />
    <asp:Label ID="lblSubTotalUSD" runat="server" />
    <asp:Label ID="lblInfoSubtotalUSD" runat="server" Text="0" />
    <input type="button" id="btnAttachedFiles" value="<%$ Resources:SupplyTrack, AttachedFiles %>" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Label ID="lblHeaderMessages" runat="server" />
    <table id="tblDetails" runat="server"><tr><td></td></tr></table>
    <div id="divInvoiceDetails" runat="server"></div>
    <asp:Button ID="btnSelectOrder" Text="<%$ Resources:SupplyTrack, SelectOrder %>" runat="server" OnClick="btnSelectOrder_Click" />
    <asp:Button ID="btnSelectOrderService" Text="<%$ Resources:SupplyTrack, SelectOrderService %>" runat="server" />
    <asp:Button ID="btnSelectDetail" Text="<%$ Resources:SupplyTrack, SelectDetail %>" runat="server" OnClick="btnSelectDetail_Click" />
    <asp:Button ID="btnSelectRelease" Text="<%$ Resources:SupplyTrack, SelectRelease %>" runat="server" style="display:none" />
    <asp:Button ID="btnSelectMaxMinEvent" Text="<%$ Resources:SupplyTrack, SelectMaxMinEvent %>" runat="server" style="display:none" />
    <asp:Button ID="btnSelectEdit" Text="<%$ Resources:SupplyTrack, SelectEdit %>" runat="server" style="display:none" />
    <asp:Button ID="btnSelectPart" Text="<%$ Resources:SupplyTrack, SelectPart %>" runat="server" style="display:none" />
    <div id="tblPartDetail" runat="server"></div>
    <asp:Label ID="lblInvoiceStatus" runat="server" />
    <obougrid:Grid ID="grdPurchaseInvoiceItems" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdPurchaseInvoiceItems_RowDataBound" OnSelect="grdPurchaseInvoiceItems_Select">
        <Columns>
            <obougrid:Column Visible="false" DataField="IdInvoiceDetailCFD" HeaderText="<%$ Resources:SupplyTrack, InvoiceDetailId %>" />
            <obougrid:Column DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <obougrid:Column DataField="NoIdentificacion" HeaderText="<%$ Resources:SupplyTrack, IdentificationNumber %>" />
            <obougrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <obougrid:Column DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
            <obougrid:Column DataField="Unidad" HeaderText="<%$ Resources:SupplyTrack, Unit %>" />
            <obougrid:Column DataField="RelatedToPart" HeaderText="<%$ Resources:SupplyTrack, RelatedToPart %>" />
            <obougrid:Column DataField="UnitValue" HeaderText="<%$ Resources:SupplyTrack, UnitValue %>" />
            <obougrid:Column DataField="Importe" HeaderText="<%$ Resources:SupplyTrack, Amount %>" />
            <obougrid:Column DataField="Tax" HeaderText="<%$ Resources:SupplyTrack, Tax %>" />
            <obougrid:Column DataField="Part" HeaderText="<%$ Resources:SupplyTrack, Part %>"><TemplateSettings TemplateId="PartTemplate" /></obougrid:Column>
            <obougrid:Column DataField="NoOrden" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>"><TemplateSettings TemplateId="OrderTemplate2" /></obougrid:Column>
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Release %>"><TemplateSettings TemplateId="ReleaseTemplate" /></obougrid:Column>
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, MaxMinEvent %>"><TemplateSettings TemplateId="MaxMinEventTemplate" /></obougrid:Column>
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Edit %>"><TemplateSettings TemplateId="EditTemplate" /></obougrid:Column>
        </Columns>
        <Templates>
            <obougrid:GridTemplate ID="PartTemplate" runat="server"><Template><input type="button" id="lnkPart" value="<%$ Resources:SupplyTrack, Select %>" runat="server" /><asp:Image ID="imgWarningPart" runat="server" /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="ReleaseTemplate" runat="server"><Template><asp:Button ID="btnRelease" Text="<%$ Resources:SupplyTrack, Release %>" runat="server" /><input type="button" id="lnkRelease" value="<%$ Resources:SupplyTrack, Release %>" runat="server" /><input type="button" id="btnSearchRelease" value="<%$ Resources:SupplyTrack, SearchRelease %>" runat="server" /><asp:Button ID="btnDeleteRelease" Text="<%$ Resources:SupplyTrack, DeleteRelease %>" runat="server" OnClick="btnDeleteRelease_Click" /><asp:Panel ID="pnlRelease" runat="server"><asp:GridView ID="grdRelease" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdRelease_RowDataBound"><Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>"><ItemTemplate><asp:LinkButton ID="lkbRelease" runat="server" Text='<%# Eval("ReleaseNumber") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></asp:Panel></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="MaxMinEventTemplate" runat="server"><Template><input type="button" id="lnkMaxMinEvent" value="<%$ Resources:SupplyTrack, MaxMinEvent %>" runat="server" /><asp:Button ID="btnMaxMinEvent" Text="<%$ Resources:SupplyTrack, MaxMinEvent %>" runat="server" /><input type="button" id="btnSearchMaxMinEvent" value="<%$ Resources:SupplyTrack, SearchMaxMinEvent %>" runat="server" /><asp:Button ID="btnDeleteMaxMinEvent" Text="<%$ Resources:SupplyTrack, DeleteMaxMinEvent %>" runat="server" OnClick="btnDeleteMaxMinEvent_Click" /><asp:Panel ID="pnlRelease" runat="server"><asp:GridView ID="grdMaxMinEvent" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdMaxMinEvent_RowDataBound"><Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, MaxMinEvent %>"><ItemTemplate><asp:LinkButton ID="lkbMaxMinEvent" runat="server" Text='<%# Eval("IdMaxMinEvent") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></asp:Panel></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="OrderTemplate2" runat="server"><Template><asp:Button ID="btnOrder" Text="<%$ Resources:SupplyTrack, Order %>" runat="server" /><input type="button" id="lnkOrder" value="<%$ Resources:SupplyTrack, Order %>" runat="server" /><input type="button" id="btnSearchOrderDetail" value="<%$ Resources:SupplyTrack, SearchOrderDetail %>" runat="server" /><input type="button" id="btnSearchOrderServiceDetail" value="<%$ Resources:SupplyTrack, SearchOrderServiceDetail %>" runat="server" /><asp:Button ID="btnDeleteOrder" Text="<%$ Resources:SupplyTrack, DeleteOrder %>" runat="server" OnClick="btnDeleteOrder_Click" /><asp:Image ID="imgWarningOrder" runat="server" /><asp:Panel ID="pnlOrder" runat="server"><asp:GridView ID="grdOrder" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdOrder_RowDataBound"><Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>"><ItemTemplate><asp:LinkButton ID="lkbOrder" runat="server" Text='<%# Eval("OrderNumber") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></asp:Panel></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="EditTemplate" runat="server"><Template><input type="button" id="btnEdit2" value="<%$ Resources:SupplyTrack, Edit %>" runat="server" /><asp:Image ID="imgWarningEdit" runat="server" /></Template></obougrid:GridTemplate>
        </Templates>
    </obougrid:Grid>
    <asp:UpdatePanel ID="udpPartTotals" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblInfoPartsItemsValue" runat="server" />
    <asp:Label ID="lblInfoPartsItemsTaxes" runat="server" />
    <asp:Label ID="lblInfoPartsItemsTotal" runat="server" />
    <asp:Button ID="btnApplyDetail" Text="<%$ Resources:SupplyTrack, ApplyDetail %>" runat="server" />
    <dramwind:Dialog ID="dlgRetention" runat="server" />
    <asp:UpdatePanel ID="updRetentions" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblAddRetentionControls" runat="server"><tr><td></td></tr></table>
    <webc:DropDownListEx ID="ddlRetention" runat="server" />
    <asp:CompareValidator ID="cvRetention" runat="server" ControlToValidate="ddlRetention" Operator="NotEqual" ValueToCompare="-1" ValidationGroup="Retention" Text="*" />
    <asp:CustomValidator ID="cuvRepeatedRetention" runat="server" ControlToValidate="ddlRetention" ValidationGroup="Retention" OnServerValidate="cuvRepeatedRetention_ServerValidate" Text="*" />
    <asp:TextBox ID="txtAmountRetention" runat="server" />
    <asp:RequiredFieldValidator ID="rfvAmount" runat="server" ControlToValidate="txtAmountRetention" ValidationGroup="Retention" Text="*" />
    <asp:CompareValidator ID="cvAmount" runat="server" ControlToValidate="txtAmountRetention" Operator="DataTypeCheck" Type="Double" ValidationGroup="Retention" Text="*" />
    <asp:Button ID="btnAddRetention" Text="<%$ Resources:SupplyTrack, AddRetention %>" runat="server" ValidationGroup="Retention" OnClick="btnAddRetention_Click" />
    <table id="tblGridDetalle" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdRetentions" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdRetentions_RowDataBound" OnRowEditing="grdRetentions_RowEditing" OnRowCancelingEdit="grdRetentions_RowCancelingEdit" OnRowUpdating="grdRetentions_RowUpdating" OnRowDeleting="grdRetentions_RowDeleting">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Retention %>"><ItemTemplate><%# Eval("RetentionName") %></ItemTemplate><EditItemTemplate><asp:DropDownList ID="ddlGrdRetention" runat="server" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Amount %>"><ItemTemplate><%# Eval("Amount") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtGrdAmountRetention" runat="server" Text='<%# Eval("Amount") %>' /></EditItemTemplate></asp:TemplateField>
            <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" CausesValidation="false" EditText="<%$ Resources:SupplyTrack, Edit %>" DeleteText="<%$ Resources:SupplyTrack, Delete %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
        </Columns>
    </asp:GridView>
    <table><tr id="trRetentionMessage" runat="server"><td></td></tr></table>
    <dramflyo:Flyout ID="flyOrder" runat="server" />
    <dramflyo:Flyout ID="flyReception" runat="server" />
    <dramflyo:Flyout ID="Flyout" runat="server" />
    <asp:Panel ID="Temp" runat="server" />
</asp:Content>
