<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchYMSReception" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<%-- Pag_SearchYMSReception (module 17): the yard receptions found by number, location, dates and receiver; a reception
     number opens it in Pag_AddYMSReception. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblExceptions" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnNewSearch" Text="<%$ Resources:SupplyTrack, NewSearch %>" runat="server" OnClick="btnNewSearch_Click" />
    <asp:UpdatePanel ID="updLocation" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblIdLocation" runat="server" />
    <asp:Label ID="lblIdLocationData" runat="server" />
    <asp:Label ID="lblIdYMSReception" runat="server" />
    <asp:TextBox ID="txtIdYMSReception" runat="server" />
    <asp:RegularExpressionValidator ID="regExpTxtIdYMSReception" runat="server" ControlToValidate="txtIdYMSReception" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblEquipmentType" runat="server" />
    <webc:DropDownListEx ID="ddlEquipmentType" runat="server" />
    <asp:Label ID="lblCompanyName" runat="server" />
    <asp:Label ID="lblCompanyNameData" runat="server" />
    <asp:Label ID="lblTrackingNumber" runat="server" />
    <asp:TextBox ID="txtTrackingNumber" runat="server" />
    <asp:Label ID="lblOrigin" runat="server" />
    <asp:TextBox ID="txtOrigin" runat="server" />
    <asp:Label ID="lblLocationNumber" runat="server" />
    <asp:TextBox ID="txtLocationNumber" runat="server" />
    <asp:HiddenField ID="hdnDestinationId" runat="server" />
    <asp:Button ID="btnValidateLocation" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateLocation %>" runat="server" OnClick="btnValidateLocation_Click" />
    <input type="button" id="btnSearchLocationNumber" value="<%$ Resources:SupplyTrack, SearchLocationNumber %>" runat="server" onclick="OpenWindowSearchLocation()" />
    <asp:RequiredFieldValidator ID="rfvLocation" runat="server" ValidationGroup="Location" ControlToValidate="txtLocationNumber" Text="*" />
    <asp:Label ID="lblEquipmentNumber" runat="server" />
    <asp:TextBox ID="txtEquipmentNumber" runat="server" />
    <asp:Label ID="lblInitShipmentDate" runat="server" />
    <asp:TextBox ID="txtInitShipmentDate" runat="server" />
    <dramcale:Calendar ID="cldInitShipmentDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeInitShipmentDate" runat="server" TargetControlID="txtInitShipmentDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblDateFormat" runat="server" />
    <ajax:MaskedEditValidator ID="mevInitShipmentDate" runat="server" ControlToValidate="txtInitShipmentDate" ControlExtender="meeInitShipmentDate" Text="*" />
    <asp:Label ID="lblLocationType" runat="server" />
    <asp:Label ID="lblLocationTypeData" runat="server" />
    <asp:Label ID="lblYMSLocation" runat="server" />
    <webc:DropDownListEx ID="cmbYMSLocation" runat="server" />
    <asp:Label ID="lblFinalShipmentDate" runat="server" />
    <asp:TextBox ID="txtFinalShipmentDate" runat="server" />
    <dramcale:Calendar ID="cldFinalShipmentDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeFinalShipmentDate" runat="server" TargetControlID="txtFinalShipmentDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblDateFormatFS" runat="server" />
    <ajax:MaskedEditValidator ID="mevFinalShipmentDate" runat="server" ControlToValidate="txtFinalShipmentDate" ControlExtender="meeFinalShipmentDate" Text="*" />
    <asp:Label ID="lblAdress" runat="server" />
    <asp:Label ID="lblAdressData" runat="server" />
    <asp:Label ID="lblInvoiceNumber" runat="server" />
    <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:Label ID="lblShipper" runat="server" />
    <asp:TextBox ID="txtShipper" runat="server" />
    <asp:HiddenField ID="hdnIdShipper" runat="server" />
    <asp:Button ID="btnValidateShipper" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateShipper %>" runat="server" OnClick="btnValidateShipper_Click" OnPreRender="btnValidateShipper_PreRender" />
    <input type="button" id="SearchShipper" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="OpenWindowSearchShipper()" />
    <asp:Label ID="lblCity" runat="server" />
    <asp:Label ID="lblCityData" runat="server" />
    <asp:Label ID="lblSerieInvoice" runat="server" />
    <asp:TextBox ID="txtSerieInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="calInvoiceDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblInvoiceDateFormat" runat="server" />
    <ajax:MaskedEditValidator ID="mevInvoiceDate" runat="server" ControlToValidate="txtInvoiceDate" ControlExtender="meeInvoiceDate" Text="*" />
    <asp:Label ID="lblState" runat="server" />
    <asp:Label ID="lblStateData" runat="server" />
    <asp:Label ID="lblOrderNumber" runat="server" />
    <asp:TextBox ID="txtOrderNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Release %>" /> <asp:TextBox ID="txtRelease" runat="server" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:Label ID="lblCountryData" runat="server" />
    <asp:Label ID="lblSupplier" runat="server" />
    <asp:TextBox ID="txtSupplier" runat="server" />
    <asp:HiddenField ID="hdnSupplier" runat="server" />
    <asp:Button ID="btnSupplier" Text="<%$ Resources:SupplyTrack, Supplier %>" runat="server" OnClick="btnSupplier_Click" />
    <input type="button" id="btnSearchSupplier" value="<%$ Resources:SupplyTrack, SearchSupplier %>" runat="server" onclick="OpenWindowSearchSupplier()" />
    <asp:RequiredFieldValidator ID="rfvSupplier" runat="server" ValidationGroup="Supplier" ControlToValidate="txtSupplier" Text="*" />
    <asp:Label ID="lblCarrier" runat="server" />
    <asp:TextBox ID="txtCarrier" runat="server" />
    <asp:HiddenField ID="hdnIdCarrier" runat="server" />
    <asp:Button ID="btnValidateCarrier" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateCarrier %>" runat="server" OnClick="btnValidateCarrier_Click" />
    <input type="button" id="SearchCarrier" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="OpenWindowSearchCarrier()" />
    <asp:Label ID="lblCustomer" runat="server" />
    <asp:TextBox ID="txtCustomer" runat="server" />
    <asp:HiddenField ID="hdnCustomers" runat="server" />
    <asp:Button ID="btnCustomer" Text="<%$ Resources:SupplyTrack, Customer %>" runat="server" OnClick="btnCustomer_Click" />
    <input type="button" id="btnSearchCustomer" value="<%$ Resources:SupplyTrack, SearchCustomer %>" runat="server" onclick="OpenWindowSearchCustomer()" />
    <asp:RequiredFieldValidator ID="rfvCustomer" runat="server" ValidationGroup="Customer" ControlToValidate="txtCustomer" Text="*" />
    <asp:Label ID="lblReceivedby" runat="server" />
    <asp:TextBox ID="txtReceivedby" runat="server" />
    <asp:Label ID="lblDate" runat="server" />
    <asp:TextBox ID="txtInitialDate" runat="server" />
    <dramcale:Calendar ID="calInitialDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblFinalDateFormat" runat="server" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlToValidate="txtInitialDate" ControlExtender="meeInitialDate" Text="*" />
    <asp:Label ID="lblAl" runat="server" />
    <asp:TextBox ID="txtEndDate" runat="server" />
    <dramcale:Calendar ID="calEndDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblDateFormatED" runat="server" />
    <ajax:MaskedEditValidator ID="mevEndDate" runat="server" ControlToValidate="txtEndDate" ControlExtender="meeEndDate" Text="*" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <table><tr id="trGridYMSReception" runat="server"><td></td></tr></table>
    <asp:UpdatePanel ID="udpAddYMSReception" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdReceptionFC" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdReceptionFC_PageIndexChanging">
      <Columns><asp:HyperLinkField DataTextField="IdYMSReception" HeaderText="<%$ Resources:SupplyTrack, Reception %>" DataNavigateUrlFields="IdYMSReception" DataNavigateUrlFormatString="Pag_AddYMSReception.aspx?idreception={0}" /></Columns>
    </asp:GridView>
    <asp:GridView ID="grdReception" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanging="grdReception_SelectedIndexChanging" OnRowDataBound="grdReception_RowDataBound" OnPreRender="grdReception_PreRender">
      <Columns>
        <asp:BoundField DataField="Entity" HeaderText="<%$ Resources:SupplyTrack, Entity %>" />
        <asp:BoundField DataField="LocationNumber" HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>" />
        <asp:BoundField DataField="LocationDescription" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:BoundField DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
        <asp:BoundField DataField="Receiver" HeaderText="<%$ Resources:SupplyTrack, Receiver %>" />
        <asp:TemplateField><ItemTemplate><asp:GridView ID="grdGuides" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstDocumentoTransporte") %>' OnRowDataBound="grdGuides_OnRowDataBound"><Columns><asp:TemplateField><ItemTemplate><asp:Label ID="lblEquipments" runat="server" /><asp:Button ID="btnEquipments" Text="<%$ Resources:SupplyTrack, Equipments %>" runat="server" Visible="false" /><asp:Panel ID="pnlEquipments" runat="server"><asp:GridView ID="grdEquipments" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstPackingList") %>' OnRowDataBound="grdEquipments_OnRowDataBound"><Columns><asp:BoundField DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" /><asp:BoundField DataField="EquipmentType" HeaderText="<%$ Resources:SupplyTrack, EquipmentType %>" /></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Label ID="lblEmbarcadores" runat="server" /><asp:Button ID="btnEmbarcadores" Text="<%$ Resources:SupplyTrack, Shippers %>" runat="server" Visible="false" /><asp:Panel ID="pnlEmbarcadores" runat="server"><asp:GridView ID="grdEmbarcadores" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstShipper") %>' OnRowDataBound="grdEmbarcadores_OnRowDataBound"><Columns><asp:BoundField DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" /></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Label ID="lblPurchaseOrders" runat="server" /><asp:Button ID="btnPurchaseOrders" Text="<%$ Resources:SupplyTrack, PurchaseOrders %>" runat="server" Visible="false" /><asp:Panel ID="pnlPurchaseOrders" runat="server"><asp:GridView ID="grdPurchaseOrders" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstOrdenCompra") %>' OnRowDataBound="grdPurchaseOrders_OnRowDataBound"><Columns><asp:TemplateField><ItemTemplate><asp:Label ID="lblIdPO" runat="server" Text='<%# Eval("IdOrden") %>' /><asp:Label ID="lblNumeroPO" runat="server" Text='<%# Eval("NumeroOrden") %>' /></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CreationDate %>"><ItemTemplate><asp:Label ID="lblFechaPO" runat="server" Text='<%# Eval("FechaCreacion") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Label ID="lblSaleOrders" runat="server" /><asp:Button ID="btnSaleOrders" Text="<%$ Resources:SupplyTrack, SaleOrders %>" runat="server" Visible="false" /><asp:Panel ID="pnlSaleOrders" runat="server"><asp:GridView ID="grdSaleOrders" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstOrdenVenta") %>' OnRowDataBound="grdSaleOrders_OnRowDataBound"><Columns><asp:TemplateField><ItemTemplate><asp:Label ID="lblIdSO" runat="server" Text='<%# Eval("IdOrden") %>' /><asp:Label ID="lblNumeroSO" runat="server" Text='<%# Eval("NumeroOrden") %>' /></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CreationDate %>"><ItemTemplate><asp:Label ID="lblFechaSO" runat="server" Text='<%# Eval("FechaCreacion") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Label ID="lblPurchaseInvoices" runat="server" /><asp:Button ID="btnPurchaseInvoices" Text="<%$ Resources:SupplyTrack, PurchaseInvoices %>" runat="server" Visible="false" /><asp:Panel ID="pnlPurchaseInvoices" runat="server"><asp:GridView ID="grdPurchaseInvoices" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstFacturaCompra") %>' OnRowDataBound="grdPurchaseInvoices_OnRowDataBound"><Columns><asp:TemplateField><ItemTemplate><asp:Label ID="lblIdPI" runat="server" Text='<%# Eval("IdFactura") %>' /><asp:Label ID="lblNumeroPI" runat="server" Text='<%# Eval("NumeroFactura") %>' /></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>"><ItemTemplate><asp:Label ID="lblFechaPI" runat="server" Text='<%# Eval("FechaFactura") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Label ID="lblSaleInvoices" runat="server" /><asp:Button ID="btnSaleInvoices" Text="<%$ Resources:SupplyTrack, SaleInvoices %>" runat="server" Visible="false" /><asp:Panel ID="pnlSaleInvoices" runat="server"><asp:GridView ID="grdSaleInvoices" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstFacturaVenta") %>' OnRowDataBound="grdSaleInvoices_OnRowDataBound"><Columns><asp:TemplateField><ItemTemplate><asp:Label ID="lblIdSI" runat="server" Text='<%# Eval("IdFactura") %>' /><asp:Label ID="lblNumeroSI" runat="server" Text='<%# Eval("NumeroFactura") %>' /></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>"><ItemTemplate><asp:Label ID="lblFechaSI" runat="server" Text='<%# Eval("FechaFactura") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Label ID="lblRelease" runat="server" /><asp:Button ID="btnRelease" Text="<%$ Resources:SupplyTrack, Release %>" runat="server" Visible="false" /><asp:Panel ID="pnlRelease" runat="server"><asp:GridView ID="grdRelease" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstRelease") %>'><Columns><asp:BoundField DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" /></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="DriverName" HeaderText="<%$ Resources:SupplyTrack, DriverName %>" />
      </Columns>
    </asp:GridView>
    <dramflyo:Flyout ID="Flyout" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
function removeSupplier() { stClearWhenEmpty('txtSupplier', ['hdnSupplier']); }
function removeCustomer() { stClearWhenEmpty('txtCustomer', ['hdnCustomers']); }
</script>
</asp:Content>
