<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PurchaseInvoiceFromBL" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="drop" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdnInvoiceId" runat="server" />
    <asp:HiddenField ID="hdnAuthorize" runat="server" />
    <asp:HiddenField ID="hdnlblOrders" runat="server" />
    <asp:HiddenField ID="hdnSameSupplier" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnDateInvoice" runat="server" />
    <asp:HiddenField ID="hdnLink" runat="server" />
    <asp:HiddenField ID="hdnUnlink" runat="server" />
    <asp:HiddenField ID="hdnModify" runat="server" />
    <asp:HiddenField ID="hdnEdit" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:UpdatePanel ID="udpGeneral" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblExceptions" runat="server" />
    <ajax:CollapsiblePanelExtender ID="CollapsiblePanelExtender1" runat="server" />
    <table id="tblInvoiceData" runat="server"><tr><td></td></tr></table>
    <asp:Image ID="imgExpandInvoiceData" runat="server" />
    <asp:Panel ID="pnlInvoiceData" runat="server" />
    <asp:Label ID="lblHeaderMessagesInvoiceData" runat="server" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Series %>" /> <asp:TextBox ID="txtSerie" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtCurrencyFactor" Text="*" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtCurrencyFactor" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:RequiredFieldValidator ID="requiredtxtInvoiceNumber" runat="server" ControlToValidate="txtInvoiceNumber" Text="*" />
    <asp:RegularExpressionValidator ID="revInvoiceNumber" runat="server" ControlToValidate="txtInvoiceNumber" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblControlNumber" runat="server" />
    <asp:TextBox ID="txtControlNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="dteInvoice" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" OnDateChanged="dteInvoice_DateChanged" />
    <asp:RequiredFieldValidator ID="vldRequieredInvoiceDate" runat="server" ControlToValidate="txtInvoiceDate" Text="*" />
    <ajax:MaskedEditExtender ID="mskInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldInvoiceDate" runat="server" ControlExtender="mskInvoiceDate" ControlToValidate="txtInvoiceDate" Text="*" />
    <asp:HiddenField ID="hdnSupplierLocationId" runat="server" />
    <asp:HiddenField ID="hdnSupplierId" runat="server" />
    <asp:HiddenField ID="hdnCustomerLocationId" runat="server" />
    <asp:HiddenField ID="hdnCustomerId" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierLocation %>" /> <asp:TextBox ID="txtSupplierLocation" runat="server" />
    <asp:HiddenField ID="hdnSupplierLocationNumber" runat="server" />
    <asp:Button ID="btnValidateSupplierLocation" Text="<%$ Resources:SupplyTrack, ValidateSupplierLocation %>" runat="server" OnClick="btnValidateSupplierLocation_Click1" CausesValidation="false" />
    <input type="button" id="btnOpenSearchSupplierLocation" value="<%$ Resources:SupplyTrack, SearchSupplierLocation %>" runat="server" onclick="OpenWindowSearchSupplierLocation()" />
    <asp:Button ID="btnDeleteSupplier" Text="<%$ Resources:SupplyTrack, DeleteSupplier %>" runat="server" CausesValidation="false" OnClick="btnDeletesupplier_Click" />
    <asp:RequiredFieldValidator ID="rfvSupplierLocation" runat="server" ControlToValidate="txtSupplierLocation" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomerLocation %>" /> <asp:TextBox ID="txtCustomerLocation" runat="server" />
    <asp:HiddenField ID="hdnCustomerLocationNumber" runat="server" />
    <asp:Button ID="btnValidateCustomerLocation" Text="<%$ Resources:SupplyTrack, ValidateCustomerLocation %>" runat="server" OnClick="btnValidateCustomerLocation_Click1" CausesValidation="false" />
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
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SameAsCustomer %>" /> <asp:CheckBox ID="ckbSameAsCustomer" runat="server" AutoPostBack="true" OnCheckedChanged="ckbSameAsCustomer_CheckedChanged" />
    <asp:HiddenField ID="hdnDestinationLocationId" runat="server" />
    <asp:HiddenField ID="hdnDestinationId" runat="server" />
    <asp:Label ID="lblCarrierNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CarrierLocation %>" /> <asp:TextBox ID="txtCarrierLocation" runat="server" />
    <asp:HiddenField ID="hdnCarrierLocationNumber" runat="server" />
    <asp:Button ID="btnValidateCarrier" Text="<%$ Resources:SupplyTrack, ValidateCarrier %>" runat="server" OnClick="btnValidateCarrier_Click" CausesValidation="false" />
    <input type="button" id="btnOpenSearchCarrier" value="<%$ Resources:SupplyTrack, SearchCarrier %>" runat="server" onclick="OpenWindowSearchCarrierLocation()" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationLocation %>" /> <asp:TextBox ID="txtDestinationLocation" runat="server" />
    <asp:HiddenField ID="hdnDestinationLocationNumber" runat="server" />
    <asp:Button ID="btnValidateDestination" Text="<%$ Resources:SupplyTrack, ValidateDestination %>" runat="server" OnClick="btnValidateDestination_Click1" CausesValidation="false" />
    <input type="button" id="btnSearchDestinationLocation" value="<%$ Resources:SupplyTrack, SearchDestinationLocation %>" runat="server" onclick="OpenWindowSearchDestinationLocation()" />
    <asp:RequiredFieldValidator ID="rfvDestinationLocation" runat="server" ControlToValidate="txtDestinationLocation" Text="*" />
    <asp:Label ID="lblCarrierName" runat="server" />
    <asp:Label ID="lblInfoCarrierName" runat="server" />
    <asp:Label ID="lblInfoDestinationEntityNumber" runat="server" />
    <asp:Label ID="lblCarrierAddress" runat="server" />
    <asp:Label ID="lblInfoCarrierAdress" runat="server" />
    <asp:Label ID="lblInfoDestinationName" runat="server" />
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
    <table><tr><td id="tdlblOrder" runat="server"></td></tr></table>
    <asp:Label ID="lblOrder" runat="server" />
    <table><tr><td id="tdOrder" runat="server"></td></tr></table>
    <asp:TextBox ID="txtOrder" runat="server" />
    <asp:HiddenField ID="hdnOrderId" runat="server" />
    <asp:Button ID="btnValidateOrder" Text="<%$ Resources:SupplyTrack, ValidateOrder %>" runat="server" OnClick="btnValidateOrder_Click" CausesValidation="false" />
    <input type="button" id="btnOpenSearchOrder" value="<%$ Resources:SupplyTrack, SearchOrder %>" runat="server" onclick="OpenWindowSearchOrder()" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Buyer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <drop:DropDownListEx ID="cmbCurrency" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbCurrency_SelectedIndexChanged" />
    <asp:Button ID="btnValidateCurrency" Text="<%$ Resources:SupplyTrack, ValidateCurrency %>" runat="server" OnClick="btnValidateCurrency_Click" CausesValidation="false" />
    <input type="button" id="btnOpenSearchCurrency" value="<%$ Resources:SupplyTrack, SearchCurrency %>" runat="server" onclick="OpenWindowSearchCurrency()" />
    <asp:CompareValidator ID="vldCurrency" runat="server" ControlToValidate="txtCurrencyFactor" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:Label ID="lblPaymentTerms" runat="server" />
    <drop:DropDownListEx ID="cmbPaymentTerms" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbPaymentTerms_SelectedIndexChanged" />
    <asp:Button ID="btnValidatePayment" Text="<%$ Resources:SupplyTrack, ValidatePayment %>" runat="server" OnClick="btnValidatePayment_Click" CausesValidation="false" />
    <input type="button" id="btnOpenSearchPayment" value="<%$ Resources:SupplyTrack, SearchPayment %>" runat="server" onclick="OpenWindowSearchPayment()" />
    <asp:CompareValidator ID="vldPaymentTerms" runat="server" ControlToValidate="txtAmountRetention" Operator="DataTypeCheck" Type="Currency" Text="*" />
    <asp:Label ID="lblPaymentTermsDescription" runat="server" />
    <asp:Label ID="lblCurrencyConversion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyFactor %>" /> <asp:TextBox ID="txtCurrencyFactor" runat="server" />
    <asp:RegularExpressionValidator ID="revCurrencyFactor" runat="server" ControlToValidate="txtCurrencyFactor" ValidationExpression=".*" Text="*" />
    <asp:RequiredFieldValidator ID="vldCurrencyFactor" runat="server" ControlToValidate="txtCurrencyFactor" Text="*" />
    <drop:DropDownListEx ID="cmbIncoterm" runat="server" />
    <asp:Button ID="btnValidateIncoterm" Text="<%$ Resources:SupplyTrack, ValidateIncoterm %>" runat="server" OnClick="btnValidateIncoterm_Click" CausesValidation="false" />
    <input type="button" id="btnOpenSearchIncoterm" value="<%$ Resources:SupplyTrack, SearchIncoterm %>" runat="server" onclick="OpenWindowSearchIncoterm()" />
    <asp:CompareValidator ID="vldIncoterms" runat="server" ControlToValidate="txtInvoiceDate" Operator="DataTypeCheck" Type="Date" Text="*" />
    <asp:Label ID="lblUSDExchangeRate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyChange %>" /> <asp:TextBox ID="txtCurrencyChange" runat="server" />
    <asp:Label ID="lblExchangeCurrency" runat="server" />
    <asp:RegularExpressionValidator ID="revCurrencyChange" runat="server" ControlToValidate="txtCurrencyChange" ValidationExpression=".*" Text="*" />
    <asp:RequiredFieldValidator ID="rfvCurrencyChange" runat="server" ControlToValidate="txtCurrencyChange" Text="*" />
    <asp:Label ID="lblBank" runat="server" />
    <table id="tblBank" runat="server"><tr><td></td></tr></table>
    <drop:DropDownListEx ID="cmbBank" runat="server" />
    <asp:Button ID="btnValidateBank" Text="<%$ Resources:SupplyTrack, ValidateBank %>" runat="server" OnClick="btnValidateBank_Click" CausesValidation="false" />
    <input type="button" id="btnOpenSearchBank" value="<%$ Resources:SupplyTrack, SearchBank %>" runat="server" onclick="OpenWindowSearchBank()" />
    <asp:Label ID="lblContract" runat="server" />
    <asp:TextBox ID="txtContract" runat="server" />
    <asp:Button ID="btnValidateContract" Text="<%$ Resources:SupplyTrack, ValidateContract %>" runat="server" OnClick="btnValidateContract_Click" CausesValidation="false" />
    <input type="button" id="btnSearchContract" value="<%$ Resources:SupplyTrack, SearchContract %>" runat="server" onclick="OpenWindowSearchContract()" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtObservations" runat="server" />
    <asp:Button ID="btnValidateObservations" Text="<%$ Resources:SupplyTrack, ValidateObservations %>" runat="server" OnClick="btnValidateObservations_Click" CausesValidation="false" />
    <input type="button" id="btnSearchObservations" value="<%$ Resources:SupplyTrack, SearchObservations %>" runat="server" onclick="OpenWindowSearchObservations()" />
    <asp:RegularExpressionValidator ID="vldtxtObservations" runat="server" ControlToValidate="txtObservations" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblSubTotal" runat="server" />
    <asp:Label ID="lblInfoSubTotal" runat="server" />
    <asp:Label ID="lblInfoTaxes" runat="server" />
    <asp:Label ID="lblRetention" runat="server" />
    <asp:Label ID="lblRetentionValue" runat="server" />
    <input type="button" id="btnRetentions" value="<%$ Resources:SupplyTrack, Retentions %>" runat="server" />
    <asp:Label ID="lblAdvances" runat="server" />
    <asp:TextBox ID="txtAdvances" runat="server" />
    <input type="button" id="btnAddAdvances" value="<%$ Resources:SupplyTrack, AddAdvances %>" runat="server" onclick="OpenWindowAddAdvances()" />
    <asp:RequiredFieldValidator ID="vldAdvances" runat="server" ControlToValidate="txtAdvances" Text="*" />
    <asp:RegularExpressionValidator ID="revAdvances" runat="server" ControlToValidate="txtAdvances" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblInfoTotalValue" runat="server" />
    <asp:Label ID="lblSubTotalUSD" runat="server" />
    <asp:Label ID="lblInfoSubtotalUSD" runat="server" />
    <asp:Label ID="lblHeaderMessages" runat="server" />
    <ajax:CollapsiblePanelExtender ID="cllPartstails" runat="server" />
    <table id="tblServicesHeader" runat="server"><tr><td></td></tr></table>
    <asp:Image ID="Image1" runat="server" />
    <asp:Panel ID="pnlPartsDetails" runat="server" />
    <div id="tblServiceDetail" runat="server"></div>
    <asp:GridView ID="grdServiceDetails" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdServiceDetails_RowDataBound" OnPreRender="grdServiceDetails_PreRender">
      <Columns>
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdService" runat="server" Visible="false" Text='<%# Eval("IdServicio") %>' /><asp:HiddenField ID="hdnIdService" runat="server" Value='<%# Eval("IdServicio") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="NumeroServicio" HeaderText="<%$ Resources:SupplyTrack, ServiceNumber %>" />
        <asp:BoundField DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:BoundField DataField="Cantidad" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Item %>"><ItemTemplate>
          <asp:GridView ID="grdInfo" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="grdInfo_RowDataBound">
            <Columns>
              <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Observations %>"><ItemTemplate><asp:Label ID="lblItem" runat="server" Text='<%# Eval("Item") %>' /> <asp:TextBox ID="txtComments" runat="server" Text='<%# Eval("Observaciones") %>' /></ItemTemplate></asp:TemplateField>
              <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate><asp:TextBox ID="txtQuantity" runat="server" Text='<%# Eval("Cantidad") %>' /></ItemTemplate></asp:TemplateField>
              <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtUnitaryPrice" runat="server" /></ItemTemplate></asp:TemplateField>
              <asp:TemplateField><ItemTemplate>
                <asp:Button ID="btnRelatedBLs" Text="<%$ Resources:SupplyTrack, RelatedBLs %>" runat="server" OnClientClick="return false;" /><asp:Panel ID="pnlRelatedBLs" runat="server" style="display:none"><asp:GridView ID="grdRelatedBLs" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdRelatedBLs_RowDataBound"><Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, BLNumber %>"><ItemTemplate><asp:LinkButton ID="lkbRelatedBL" runat="server" Text='<%# Eval("Guia1") %>' /></ItemTemplate></asp:TemplateField><asp:BoundField DataField="ProveedorTransporte" HeaderText="<%$ Resources:SupplyTrack, Carrier %>" /></Columns></asp:GridView></asp:Panel>
                <asp:Button ID="btnRelatedImportForms" Text="<%$ Resources:SupplyTrack, RelatedImportForms %>" runat="server" OnClientClick="return false;" /><asp:Panel ID="pnlRelatedImportForms" runat="server" style="display:none"><asp:GridView ID="grdRelatedImportForms" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdRelatedImportForms_RowDataBound"><Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ImportForm %>"><ItemTemplate><asp:LinkButton ID="lkbRelatedImportForm" runat="server" Text='<%# Eval("NumeroPedimento") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></asp:Panel>
                <asp:Button ID="btnRelatedExportForms" Text="<%$ Resources:SupplyTrack, RelatedExportForms %>" runat="server" OnClientClick="return false;" /><asp:Panel ID="pnlRelatedExportForms" runat="server" style="display:none"><asp:GridView ID="grdRelatedExportForms" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdRelatedExportForms_RowDataBound"><Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ExportForm %>"><ItemTemplate><asp:LinkButton ID="lkbRelatedExportForm" runat="server" Text='<%# Eval("NumeroPedimento") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></asp:Panel>
                <asp:Button ID="btnRelatedInsurances" Text="<%$ Resources:SupplyTrack, RelatedInsurances %>" runat="server" OnClientClick="return false;" /><asp:Panel ID="pnlRelatedInsurances" runat="server" style="display:none"><asp:GridView ID="grdRelatedInsurances" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdRelatedInsurances_RowDataBound"><Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InsuranceNumber %>"><ItemTemplate><asp:LinkButton ID="lkbRelatedInsurance" runat="server" Text='<%# Eval("InsuranceNumber") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></asp:Panel>
              </ItemTemplate></asp:TemplateField>
              <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkSelected" runat="server" Checked="true" /></ItemTemplate></asp:TemplateField>
            </Columns>
          </asp:GridView>
        </ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <dramwind:Dialog ID="dlgRetention" runat="server" />
    <asp:UpdatePanel ID="updRetentions" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <drop:DropDownListEx ID="ddlRetention" runat="server" />
    <asp:CompareValidator ID="cvRetention" runat="server" ValidationGroup="Retention" ControlToValidate="txtAmountRetention" Operator="DataTypeCheck" Type="Currency" Text="*" />
    <asp:CustomValidator ID="cuvRepeatedRetention" runat="server" ValidationGroup="Retention" ControlToValidate="ddlRetention" OnServerValidate="cuvRepeatedRetention_ServerValidate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AmountRetention %>" /> <asp:TextBox ID="txtAmountRetention" runat="server" />
    <asp:RequiredFieldValidator ID="rfvAmount" runat="server" ValidationGroup="Retention" ControlToValidate="txtAmountRetention" Text="*" />
    <asp:CompareValidator ID="cvAmount" runat="server" ValidationGroup="Retention" ControlToValidate="txtAmountRetention" Operator="DataTypeCheck" Type="Currency" Text="*" />
    <asp:Button ID="btnAddRetention" Text="<%$ Resources:SupplyTrack, AddRetention %>" runat="server" ValidationGroup="Retention" OnClick="btnAddRetention_Click" />
    <table id="tblGridDetalle" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdRetentions" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdRetentions_RowDataBound" OnRowEditing="grdRetentions_RowEditing" OnRowCancelingEdit="grdRetentions_RowCancelingEdit" OnRowUpdating="grdRetentions_RowUpdating" OnRowDeleting="grdRetentions_RowDeleting">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Retention %>"><ItemTemplate><asp:Label ID="lblGrdRetention" runat="server" Text='<%# Eval("RetentionName") %>' /></ItemTemplate>
          <EditItemTemplate><asp:DropDownList ID="ddlGrdRetention" runat="server" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Amount %>"><ItemTemplate><asp:Label ID="lblGrdAmountRetention" runat="server" Text='<%# Eval("Amount") %>' /></ItemTemplate>
          <EditItemTemplate><asp:TextBox ID="txtGrdAmountRetention" runat="server" Text='<%# Eval("Amount") %>' /></EditItemTemplate></asp:TemplateField>
        <asp:BoundField Visible="false" DataField="IdRetention" ReadOnly="true" />
        <asp:CommandField ShowEditButton="true" EditText="<%$ Resources:SupplyTrack, Edit %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
        <asp:CommandField ShowDeleteButton="true" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
      </Columns>
    </asp:GridView>
    <dramflyo:Flyout ID="Flyout" runat="server" />
    <asp:Panel ID="Temp" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
