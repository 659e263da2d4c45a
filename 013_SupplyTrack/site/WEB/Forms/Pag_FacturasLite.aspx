<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_FacturasLite" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_FacturasLite (module 10): the lite commercial invoice: header, search and items (Pop_AddEditItemLite). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <asp:UpdatePanel ID="udpTitle" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" OnClick="btnNew_OnClick" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" OnClick="btnSearch_OnClick" />
    <asp:Button ID="btnPrint" Text="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" OnClientClick="return OpenPrintInvoice();" />
    <asp:UpdatePanel ID="udpSearchInvoices" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblSearchInvoicesTitle" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblSearchInvoicesTitle" runat="server" />
    <table id="tblSearchInvoices" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblSearchInvioceFormat" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtSearchInvoicesAutoComplete" runat="server" />
    <asp:HiddenField ID="hdfIdFacturaAutoComplete" runat="server" />
    <script type="text/javascript">
    $('#<%= txtSearchInvoicesAutoComplete.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLWSFacturasLite %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term, compra: '<%= Request.QueryString["Compra"] == "1" ? "1" : "0" %>' }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
            });
        },
        select: function (event, ui) { $('#<%= hdfIdFacturaAutoComplete.ClientID %>').val(ui.item.id); }
    });
    </script>
    <asp:Button ID="btnSelectInvoice" Text="<%$ Resources:SupplyTrack, SelectInvoice %>" runat="server" CausesValidation="false" OnClick="btnSelectInvoice_OnClick" />
    <asp:Label ID="lblHeaderMessagesInvoiceData" runat="server" />
    <asp:UpdatePanel ID="udpInvoiceHeader" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblInvoiceHeaderTitle" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblInvoiceHeaderTitle" runat="server" />
    <table id="tblInvoiceHeader" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblInvoiceNumber" runat="server" />
    <asp:UpdatePanel ID="udpAutocomplete" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutogenerateInvoiceNumber %>" /> <asp:CheckBox ID="chkAutogenerateInvoiceNumber" runat="server" AutoPostBack="true" OnCheckedChanged="chkAutogenerateInvoiceNumber_OnCheckedChanged" />
    <asp:RequiredFieldValidator ID="rfvTxtInvoiceNumber" runat="server" ControlToValidate="txtInvoiceNumber" Text="*" />
    <asp:RegularExpressionValidator ID="revInvoiceNumber" runat="server" ControlToValidate="txtInvoiceNumber" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblTypeOfInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceType %>" /> <asp:DropDownList ID="ddlTypeOfInvoice" runat="server" />
    <asp:CompareValidator ID="cmvInvoiceType" runat="server" ControlToValidate="ddlTypeOfInvoice" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:Label ID="lblInvoiceDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="calInvoiceDate" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="rfvtxtInvoiceDate" runat="server" ControlToValidate="txtInvoiceDate" Text="*" />
    <asp:Label ID="lblUUID" runat="server" />
    UUID <asp:TextBox ID="txtUUID" runat="server" />
    <asp:Label ID="lblControlNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ControlNumber %>" /> <asp:TextBox ID="txtControlNumber" runat="server" />
    <asp:Label ID="lblCOVE" runat="server" />
    COVE <asp:TextBox ID="txtCOVE" runat="server" />
    <asp:Label ID="lblRefServicioAlmacen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WarehouseServiceReference %>" /> <asp:TextBox ID="txtRefServicioAlmacen" runat="server" />
    <asp:Label ID="lblNumeroExportadorAutorizado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumeroExportadorAutorizado %>" /> <asp:TextBox ID="txtNumeroExportadorAutorizado" runat="server" />
    <asp:Label ID="lblFungeCertificadoOrigen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FungeCertificadoOrigen %>" /> <asp:CheckBox ID="chkFungeCertificadoOrigen" runat="server" />
    <table id="tblSupplierCustomerLocationTitle" runat="server"><tr><td></td></tr></table>
    <table id="tblSupplierLocationTitle" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblSupplierLocationTitle" runat="server" />
    <table id="tblCustomerLocationTitle" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblCustomerLocationTitle" runat="server" />
    <table id="tblSupplierCustomerLocation" runat="server"><tr><td></td></tr></table>
    <table id="tblSupplierLocation" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LocationNumber %>" /> <asp:TextBox ID="txtSuplierLocationNumber" runat="server" />
    <asp:HiddenField ID="hdnSupplierLocationId" runat="server" />
    <asp:HiddenField ID="hdnSupplierId" runat="server" />
    <asp:RequiredFieldValidator ID="rfvtxtSuplierLocationNumber" runat="server" ControlToValidate="txtSuplierLocationNumber" Text="*" />
    <asp:Label ID="lblSupplierLocationNumber" runat="server" />
    <asp:Label ID="lblSupplierCorporateName" runat="server" />
    <asp:Label ID="lblSupplierTaxIdNumber" runat="server" />
    <asp:Label ID="lblSupplierLocationType" runat="server" />
    <asp:Label ID="lblSupplierAddress" runat="server" />
    <asp:Label ID="lblSupplierCityZipCode" runat="server" />
    <asp:Label ID="lblCity" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <asp:CheckBox ID="chkCity" runat="server" />
    <asp:Label ID="lblSupplierState" runat="server" />
    <asp:Label ID="lblState" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:CheckBox ID="chkState" runat="server" />
    <asp:Label ID="lblSupplierCountry" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Shipper %>" /> <asp:TextBox ID="txtCompanyShipperAuto" runat="server" />
    <asp:HiddenField ID="hdnIdCompanyShipper" runat="server" />
    <asp:Label ID="lblCompanyShipperCorporateName" runat="server" />
    <asp:Label ID="lblCompanyShipperAddress" runat="server" />
    <asp:Label ID="lblCompanyShipperCityZipCode" runat="server" />
    <asp:Label ID="lblCompanyShipperState" runat="server" />
    <asp:Label ID="lblCompanyShipperCountry" runat="server" />
    <table id="tblCustomerLocation" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblCustomerLocationNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomerLocationNumber %>" /> <asp:TextBox ID="txtCustomerLocationNumber" runat="server" />
    <asp:HiddenField ID="hdnCustomerLocationId" runat="server" />
    <asp:HiddenField ID="hdnCustomerId" runat="server" />
    <asp:RequiredFieldValidator ID="rfvtxtCustomerLocationNumber" runat="server" ControlToValidate="txtCustomerLocationNumber" Text="*" />
    <asp:Label ID="lblCustomerNumber" runat="server" />
    <asp:Label ID="lblCustomerCorporateName" runat="server" />
    <asp:Label ID="lblCustomerTaxIDNumber" runat="server" />
    <asp:Label ID="lblCustomerLocationType" runat="server" />
    <asp:Label ID="lblCustomerAddress" runat="server" />
    <asp:Label ID="lblCustomerCityZipCode" runat="server" />
    <asp:Label ID="lblCityImpor1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <asp:CheckBox ID="chkCityImpor1" runat="server" />
    <asp:Label ID="lblCustomerState" runat="server" />
    <asp:Label ID="lblStateImpor2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:CheckBox ID="chkStateImpor2" runat="server" />
    <asp:Label ID="lblCustomerCountry" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliverTo %>" /> <asp:TextBox ID="txtDeliverTo" runat="server" />
    <asp:HiddenField ID="hdnIdDeliverTo" runat="server" />
    <asp:Label ID="lblDeliverToCorporateName" runat="server" />
    <asp:Label ID="lblDeliverToAddress" runat="server" />
    <asp:Label ID="lblDeliverToCityZipCode" runat="server" />
    <asp:Label ID="lblCityImpor2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <asp:CheckBox ID="chkCityImpor2" runat="server" />
    <asp:Label ID="lblDeliverToState" runat="server" />
    <asp:Label ID="lblStateImpor3" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:CheckBox ID="chlStateImpor2" runat="server" />
    <asp:Label ID="lblDeliverToCountry" runat="server" />
    <table id="tblOtherDataPortTitle" runat="server"><tr><td></td></tr></table>
    <table id="tblOtherDataTitle" runat="server"><tr><td></td></tr></table>
    <table id="tblPortTitle" runat="server"><tr><td></td></tr></table>
    <table id="tblOtherDataPort" runat="server"><tr><td></td></tr></table>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblOtherDataCurrency" runat="server"><tr><td></td></tr></table>
    <webc:DropDownListEx ID="cmbCurrency" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbCurrency_SelectedIndexChanged" />
    <asp:CompareValidator ID="cvcmbCurrency" runat="server" ControlToValidate="cmbCurrency" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:Label ID="lblCurrencyConversion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyConversion %>" /> <asp:TextBox ID="txtCurrencyConversion" runat="server" />
    <asp:RegularExpressionValidator ID="revCurrencyFactor" runat="server" ControlToValidate="txtCurrencyConversion" ValidationExpression=".*" Text="*" />
    <asp:RequiredFieldValidator ID="vldCurrencyFactor" runat="server" ControlToValidate="txtCurrencyConversion" Text="*" />
    <asp:Label ID="lblUSDExchangeRate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeRate %>" /> <asp:TextBox ID="txtExchangeRate" runat="server" />
    <asp:Label ID="lblExchangeCurrency" runat="server" />
    <asp:Image ID="imgWarningCurrency" runat="server" />
    <asp:RegularExpressionValidator ID="revCurrencyChange" runat="server" ControlToValidate="txtExchangeRate" ValidationExpression=".*" Text="*" />
    <asp:RequiredFieldValidator ID="rfvCurrencyChange" runat="server" ControlToValidate="txtExchangeRate" Text="*" />
    <table id="tblOtherData" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Buyer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <webc:DropDownListEx ID="cmbIncoterm" runat="server" />
    <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtInvoiceDate" Operator="DataTypeCheck" Type="Date" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtObservations" runat="server" />
    <table><tr id="trAttachedFiles" runat="server"><td></td></tr></table>
    <asp:Button ID="btnAttachedFiles" Text="<%$ Resources:SupplyTrack, AttachedFiles %>" runat="server" OnClientClick="openWindowImages(stControl('hdfIdFacturaAutoComplete').value, docTypeAttachedFiles); return false;" />
    <table id="tblPort" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Destination %>" /> <asp:TextBox ID="txtDestination" runat="server" />
    <asp:HiddenField ID="hdnDestinationLocationId" runat="server" />
    <asp:HiddenField ID="hdnDestinationId" runat="server" />
    <asp:RequiredFieldValidator ID="rfvtxtDestination" runat="server" ControlToValidate="txtDestination" Text="*" />
    <asp:Label ID="lblDestinationCorporateName" runat="server" />
    <asp:Label ID="lblDestinationNumber" runat="server" />
    <asp:Label ID="lblDestinationLocationType" runat="server" />
    <asp:Label ID="lblDestinationAddress" runat="server" />
    <asp:Label ID="lblDestinationCityZipCode" runat="server" />
    <asp:Label ID="lblDestinationState" runat="server" />
    <asp:Label ID="lblDestinationCountry" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
    <asp:Label ID="lblMessageSupplierCostumerRequired" runat="server" />
    <asp:Label ID="lblMesaggeOfbtnApply" runat="server" />
    <asp:UpdatePanel ID="udpInvoiceDetails" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblInvoiceDetailsTitle" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblInvoiceDetailsTitle" runat="server" />
    <table id="tblInvoiceDetails" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdInvoiceDetails" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdInvoiceDetails_OnRowDataBound">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdDetalleFactura"><TemplateSettings TemplateId="IdDetalleFactura" /></obougrid:Column>
        <obougrid:Column DataField="Hazmat" HeaderText="<%$ Resources:SupplyTrack, Hazmat %>"><TemplateSettings TemplateId="Hazmat" /></obougrid:Column>
        <obougrid:Column DataField="" HeaderText="<%$ Resources:SupplyTrack, Exception %>"><TemplateSettings TemplateId="Exception" /></obougrid:Column>
        <obougrid:Column DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>"></obougrid:Column>
        <obougrid:Column DataField="NumeroOrdenCompra" HeaderText="<%$ Resources:SupplyTrack, PurchaseOrderNumber %>"><TemplateSettings TemplateId="NumeroOrdenCompra" /></obougrid:Column>
        <obougrid:Column DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>"><TemplateSettings TemplateId="Fraccion" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, USFraction %>" DataField="USFraccion"></obougrid:Column>
        <obougrid:Column DataField="CantidadUMT" HeaderText="<%$ Resources:SupplyTrack, QtyUMT %>"></obougrid:Column>
        <obougrid:Column DataField="UMT" HeaderText="<%$ Resources:SupplyTrack, UMT %>"></obougrid:Column>
        <obougrid:Column DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>"><TemplateSettings TemplateId="NumeroParteCompania" /></obougrid:Column>
        <obougrid:Column DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, DescriptionSpanish %>"></obougrid:Column>
        <obougrid:Column DataField="DescripcionEN" HeaderText="<%$ Resources:SupplyTrack, DescriptionEnglish %>"></obougrid:Column>
        <obougrid:Column DataField="TotalWeight" HeaderText="<%$ Resources:SupplyTrack, TotalWeight %>"></obougrid:Column>
        <obougrid:Column DataField="NetWeight" HeaderText="<%$ Resources:SupplyTrack, NetWeight %>"></obougrid:Column>
        <obougrid:Column DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>"></obougrid:Column>
        <obougrid:Column DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>"></obougrid:Column>
        <obougrid:Column DataField="Impuesto" HeaderText="<%$ Resources:SupplyTrack, Tax %>"></obougrid:Column>
        <obougrid:Column DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>"></obougrid:Column>
        <obougrid:Column DataField="Importe" HeaderText="<%$ Resources:SupplyTrack, Amount %>"></obougrid:Column>
        <obougrid:Column DataField="ValorAgregadoUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitValueAdded %>"></obougrid:Column>
        <obougrid:Column DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>"></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="IdDetalleFactura" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="Hazmat" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="Exception" runat="server"><Template><asp:Button ID="btnExceptionDetail" Text="<%$ Resources:SupplyTrack, ExceptionDetail %>" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="NumeroOrdenCompra" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="NumeroParteCompania" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="Fraccion" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:UpdatePanel ID="udpButtonsAdd" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblButtonsAdd" runat="server"><tr><td></td></tr></table>
    <asp:Button ID="btnAddEditItems" Text="<%$ Resources:SupplyTrack, AddEditItems %>" runat="server" OnClientClick="return openItemsLite();" />
    <asp:Button ID="btnAdd" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClientClick="return openItemsLite();" />
    <asp:UpdatePanel ID="udpTotales" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblTotalesTitle" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="Label1" runat="server" />
    <table id="tblTotales" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblPesoNeto" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TotalNetWeight %>" /> <asp:TextBox ID="txtPesoNetoTotal" runat="server" />
    <asp:Label ID="lblTotalMateriales" runat="server" />
    <asp:Label ID="lblTotalMaterialesValor" runat="server" />
    <asp:Label ID="lblPesoBrutoTotal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TotalGrossWeight %>" /> <asp:TextBox ID="txtPesoBrutoTotal" runat="server" />
    <asp:Label ID="lblValorAgregado" runat="server" />
    <asp:Label ID="lblValorAgregadoValue" runat="server" />
    <asp:Label ID="lblRetenciones" runat="server" />
    <asp:Label ID="lblRetencionesTotales" runat="server" />
    <input type="button" id="Button4" runat="server" />
    <asp:Label ID="lblAnticipos" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Advances %>" /> <asp:TextBox ID="txtAdvances" runat="server" />
    <input type="button" id="btnAnticipo" value="<%$ Resources:SupplyTrack, Advance %>" runat="server" onclick="OpenWindowAddAdvances()" />
    <asp:Label ID="lblValorSeguros" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InsuranceValue %>" /> <asp:TextBox ID="txtValorSeguros" runat="server" />
    <asp:Label ID="lblMonedaValorSeguros" runat="server" />
    <asp:Label ID="lblSeguros" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Insurance %>" /> <asp:TextBox ID="txtSeguros" runat="server" />
    <asp:Label ID="lblMonedaSeguros" runat="server" />
    <asp:Label ID="lblFletes" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Freight %>" /> <asp:TextBox ID="txtFlete" runat="server" />
    <asp:Label ID="lblMonedaFlete" runat="server" />
    <asp:Label ID="lblEmbalajes" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Packaging %>" /> <asp:TextBox ID="txtEmbalajes" runat="server" />
    <asp:Label ID="lblMonedaEmbalajes" runat="server" />
    <asp:Label ID="lblOtros" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Others %>" /> <asp:TextBox ID="txtOtros" runat="server" />
    <asp:Label ID="lblMonedaOtros" runat="server" />
    <asp:Label ID="lblImpuestos" runat="server" />
    <asp:Label ID="lblImpuestosTotales" runat="server" />
    <asp:Label ID="lblTotalFactorMoneda" runat="server" />
    <asp:Label ID="lblTotalFactorMonedaTotal" runat="server" />
    <asp:Label ID="lblValorDolar" runat="server" />
    <asp:Label ID="lblTotalDolares" runat="server" />
    <asp:UpdatePanel ID="udpButtons" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblButtons" runat="server"><tr><td></td></tr></table>
    <asp:Button ID="btnOpenInvoice" Text="<%$ Resources:SupplyTrack, OpenInvoice %>" runat="server" CausesValidation="false" OnClick="btnOpenInvoice_OnClick" />
    <asp:Button ID="btnCancelInvoice" Text="<%$ Resources:SupplyTrack, CancelInvoice %>" runat="server" CausesValidation="false" OnClick="btnCancelInvoice_OnClick" />
    <asp:Button ID="btnCloseAuthorizeInvoice" Text="<%$ Resources:SupplyTrack, CloseAuthorizeInvoice %>" runat="server" CausesValidation="false" OnClick="btnCloseAuthorizeInvoice_OnClick" />
    <asp:Button ID="btnAuthorize" Text="<%$ Resources:SupplyTrack, Authorize %>" runat="server" CausesValidation="false" OnClick="btnAuthorize_OnClick" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnShowInvoiceDetali" Text="<%$ Resources:SupplyTrack, InvoiceDetails %>" runat="server" OnClick="btnShowInvoiceDetails_OnClick" />
    <dramwind:Dialog ID="dlgRetention" runat="server" />
    <asp:UpdatePanel ID="updRetentions" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblAddRetentionControls" runat="server"><tr><td></td></tr></table>
    <webc:DropDownListEx ID="ddlRetention" runat="server" />
    <asp:CompareValidator ID="cvRetention" runat="server" ControlToValidate="ddlRetention" Operator="NotEqual" ValueToCompare="-1" ValidationGroup="Retention" Text="*" />
    <asp:CustomValidator ID="cuvRepeatedRetention" runat="server" ControlToValidate="ddlRetention" OnServerValidate="cuvRepeatedRetention_ServerValidate" ValidationGroup="Retention" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AmountRetention %>" /> <asp:TextBox ID="txtAmountRetention" runat="server" />
    <asp:RequiredFieldValidator ID="rfvAmount" runat="server" ControlToValidate="txtAmountRetention" ValidationGroup="Retention" Text="*" />
    <asp:CompareValidator ID="cvAmount" runat="server" ControlToValidate="txtAmountRetention" Operator="DataTypeCheck" Type="Double" ValidationGroup="Retention" Text="*" />
    <asp:Button ID="btnAddRetention" Text="<%$ Resources:SupplyTrack, AddRetention %>" runat="server" OnClick="btnAddRetention_Click" ValidationGroup="Retention" />
    <table id="tblGridDetalle" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdRetentions" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdRetentions_RowDataBound" OnRowEditing="grdRetentions_RowEditing" OnRowCancelingEdit="grdRetentions_RowCancelingEdit" OnRowUpdating="grdRetentions_RowUpdating" OnRowDeleting="grdRetentions_RowDeleting">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Retention %>"><ItemTemplate><%# Eval("RetentionName") %></ItemTemplate><EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Retention %>" /> <asp:DropDownList ID="ddlGrdRetention" runat="server" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Amount %>"><ItemTemplate><%# Eval("Amount") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtGrdAmountRetention" runat="server" Text='<%# Eval("Amount") %>' /></EditItemTemplate></asp:TemplateField>
            <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" EditText="<%$ Resources:SupplyTrack, Edit %>" DeleteText="<%$ Resources:SupplyTrack, Delete %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
        </Columns>
    </asp:GridView>
    <table><tr id="trRetentionMessage" runat="server"><td></td></tr></table>
<script type="text/javascript">
function URLSinIdFactura() { history.replaceState(null, '', location.pathname + '?Compra=<%= Request.QueryString["Compra"] == "1" ? "1" : "0" %>'); }
function updateURLWithNoPostBack() { history.replaceState(null, '', location.pathname + '?Compra=<%= Request.QueryString["Compra"] == "1" ? "1" : "0" %>&IdFactura=' + stControl('hdfIdFacturaAutoComplete').value); }
var docTypeAttachedFiles = '<%= Request.QueryString["Compra"] == "1" ? "PurchaseInvoice" : "SaleInvoice" %>';
function openItemsLite() {
    var id = stControl('hdfIdFacturaAutoComplete').value, compra = '<%= Request.QueryString["Compra"] == "1" ? "1" : "0" %>';
    if (id != '' && id != '-1')
        window.open('Pop_AddEditItemLite.aspx?IdFactura=' + id + '&Compra=' + compra + '&IdProveedor=' + stControl(compra == '1' ? 'hdnSupplierId' : 'hdnCustomerId').value, 'AddEditItemLite', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=960,height=600');
    return false;
}
function liteLocation(box, url, ids, labels) {
    $('#' + box).autocomplete({
        source: function (request, response) {
            $.ajax({ url: url, type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.NumeroUbicacion + ' - ' + item.RazonSocial, value: item.NumeroUbicacion, u: item }; })); }
            });
        },
        select: function (event, ui) {
            var u = ui.item.u, v = [u.NumeroUbicacion, u.RazonSocial, u.RFC, u.TipoUbicacion, u.Domicilio, (u.Ciudad || '') + ' / ' + (u.CP || ''), u.Estado, u.Pais];
            $('#' + ids[0]).val(u.IdEntidad); $('#' + ids[1]).val(u.IdUbicacion);
            $.each(labels, function (i, l) { if (l) $('#' + l).text(v[i] || ''); });
        }
    });
}
liteLocation('<%= txtSuplierLocationNumber.ClientID %>', '<%= URLWSSupplierLocation %>', ['<%= hdnSupplierId.ClientID %>', '<%= hdnSupplierLocationId.ClientID %>'],
    ['<%= lblSupplierLocationNumber.ClientID %>', '<%= lblSupplierCorporateName.ClientID %>', '<%= lblSupplierTaxIdNumber.ClientID %>', '<%= lblSupplierLocationType.ClientID %>', '<%= lblSupplierAddress.ClientID %>', '<%= lblSupplierCityZipCode.ClientID %>', '<%= lblSupplierState.ClientID %>', '<%= lblSupplierCountry.ClientID %>']);
liteLocation('<%= txtCustomerLocationNumber.ClientID %>', '<%= URLWSCustomerLocation %>', ['<%= hdnCustomerId.ClientID %>', '<%= hdnCustomerLocationId.ClientID %>'],
    ['<%= lblCustomerNumber.ClientID %>', '<%= lblCustomerCorporateName.ClientID %>', '<%= lblCustomerTaxIDNumber.ClientID %>', '<%= lblCustomerLocationType.ClientID %>', '<%= lblCustomerAddress.ClientID %>', '<%= lblCustomerCityZipCode.ClientID %>', '<%= lblCustomerState.ClientID %>', '<%= lblCustomerCountry.ClientID %>']);
liteLocation('<%= txtDestination.ClientID %>', '<%= URLWSPortIO %>', ['<%= hdnDestinationId.ClientID %>', '<%= hdnDestinationLocationId.ClientID %>'],
    ['<%= lblDestinationNumber.ClientID %>', '<%= lblDestinationCorporateName.ClientID %>', null, '<%= lblDestinationLocationType.ClientID %>', '<%= lblDestinationAddress.ClientID %>', '<%= lblDestinationCityZipCode.ClientID %>', '<%= lblDestinationState.ClientID %>', '<%= lblDestinationCountry.ClientID %>']);
// the Deliver to box offers the locations an invoice is delivered to, the shipper box those it is sent from (URLWSCustomersBehalfTo);
// the one picked is its IdDeliverTo / IdCompanyShipper, its company's data shown as the page method FillDeliverToCompanyData /
// FillBehalfCompanyData gives them
$.each([['<%= txtDeliverTo.ClientID %>', '<%= URLWSCustomersDeliverTo %>', '<%= hdnIdDeliverTo.ClientID %>', 'FillDeliverToCompanyData',
         ['<%= lblDeliverToCorporateName.ClientID %>', '<%= lblDeliverToAddress.ClientID %>', '<%= lblDeliverToCityZipCode.ClientID %>', '<%= lblDeliverToState.ClientID %>', '<%= lblDeliverToCountry.ClientID %>']],
        ['<%= txtCompanyShipperAuto.ClientID %>', '<%= URLWSCustomersBehalfTo %>', '<%= hdnIdCompanyShipper.ClientID %>', 'FillBehalfCompanyData',
         ['<%= lblCompanyShipperCorporateName.ClientID %>', '<%= lblCompanyShipperAddress.ClientID %>', '<%= lblCompanyShipperCityZipCode.ClientID %>', '<%= lblCompanyShipperState.ClientID %>', '<%= lblCompanyShipperCountry.ClientID %>']]], function (i, box) {
$('#' + box[0]).autocomplete({
    source: function (request, response) {
        $.ajax({ url: box[1], type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
            data: JSON.stringify({ value: request.term }),
            success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
        });
    },
    select: function (event, ui) {
        $('#' + box[2]).val(ui.item.id);
        $.ajax({ url: 'Pag_FacturasLite.aspx/' + box[3], type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
            data: JSON.stringify({ IdEntity: ui.item.id }),
            success: function (data) {
                var e = data.d || {}, l = box[4];
                $('#' + l[0]).text(e.RazonSocial || ''); $('#' + l[1]).text(e.Street || '');
                $('#' + l[2]).text((e.Ciudad || '') + ' ' + (e.CP || '')); $('#' + l[3]).text(e.Estado || '');
                $('#' + l[4]).text(e.Pais || '');
            }
        });
    }
});
});
function OpenPrintInvoice() {
    window.open('../../formas/Impresiondocumentos.aspx?Tipo=F&Id=' + stControl('hdfIdFacturaAutoComplete').value, 'MyOpenWindowOpenPrintInvoice', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=800,height=600');
    return false;
}
</script>
</asp:Content>
