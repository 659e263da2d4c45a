<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchCargoRelease" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<%-- Pag_SearchCargoRelease (module 16) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitle" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnNewSearch" Text="<%$ Resources:SupplyTrack, NewSearch %>" runat="server" OnClick="btnNewSearch_Click" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" visible="false" />
    <asp:Label ID="lblEntity" runat="server" />
    <asp:Label ID="lblEntityData" runat="server" />
    <asp:Label ID="lblCargoReleaseNumber" runat="server" />
    <asp:TextBox ID="txtCargoReleaseNumber" runat="server" />
    <asp:Label ID="lblPart" runat="server" />
    <asp:TextBox ID="txtPart" runat="server" />
    <asp:Button ID="btnPartNumber" Text="<%$ Resources:SupplyTrack, PartNumber %>" runat="server" OnClick="btnPart_Click" />
    <input type="button" id="btnSearchPartNumber" value="<%$ Resources:SupplyTrack, SearchPartNumber %>" runat="server" onclick="OpenWindowSearchPart()" />
    <asp:RequiredFieldValidator ID="rfvPartNumber" runat="server" Enabled="false" ControlToValidate="txtPart" Text="*" />
    <asp:Label ID="lblPartDescription" runat="server" />
    <asp:HiddenField ID="hdnPart" runat="server" />
    <asp:Label ID="lblCompanyName" runat="server" />
    <asp:Label ID="lblCompanyNameData" runat="server" />
    <asp:Label ID="lblCreatedBy" runat="server" />
    <asp:TextBox ID="txtCreatedBy" runat="server" />
    <asp:Label ID="lblModel" runat="server" />
    <asp:TextBox ID="txtModel" runat="server" />
    <asp:Button ID="btnModel" Text="<%$ Resources:SupplyTrack, Model %>" runat="server" OnClick="btnModel_Click" />
    <input type="button" id="btnSearchModel" value="<%$ Resources:SupplyTrack, SearchModel %>" runat="server" onclick="OpenWindowSearchModel()" />
    <asp:RequiredFieldValidator ID="rfvModel" runat="server" Enabled="false" ControlToValidate="txtModel" Text="*" />
    <asp:Label ID="lblModelDescription" runat="server" />
    <asp:HiddenField ID="hdnModel" runat="server" />
    <asp:Label ID="lblLocationNumber" runat="server" />
    <asp:TextBox ID="txtLocationNumber" runat="server" />
    <asp:Button ID="btnLocationNumber" Text="<%$ Resources:SupplyTrack, LocationNumber %>" runat="server" OnClick="btnLocationNumber_Click" />
    <input type="button" id="btnSearchLocationNumber" value="<%$ Resources:SupplyTrack, SearchLocationNumber %>" runat="server" onclick="OpenWindowSearchLocationNumber()" />
    <asp:RequiredFieldValidator ID="rfvLocationNumber" runat="server" Enabled="false" ControlToValidate="txtLocationNumber" Text="*" />
    <asp:RequiredFieldValidator ID="rfvLocation" runat="server" Enabled="false" ControlToValidate="txtLocationNumber" Text="*" />
    <asp:HiddenField ID="hdnLocationNumber" runat="server" />
    <asp:Label ID="lblPRONumber" runat="server" />
    <asp:TextBox ID="txtPRONumber" runat="server" />
    <asp:Label ID="lblCarrier" runat="server" />
    <asp:TextBox ID="txtCarrier" runat="server" />
    <asp:Button ID="btnCarrier" Text="<%$ Resources:SupplyTrack, Carrier %>" runat="server" OnClick="btnValidateCarrier_Click" />
    <input type="button" id="btnSearchCarrier" value="<%$ Resources:SupplyTrack, SearchCarrier %>" runat="server" onclick="OpenWindowSearchCarrier()" />
    <asp:RequiredFieldValidator ID="rfvCarrier" runat="server" Enabled="false" ControlToValidate="txtCarrier" Text="*" />
    <asp:Label ID="lblCarrierDescription" runat="server" />
    <asp:HiddenField ID="hdnCarrier" runat="server" />
    <asp:Label ID="lblType" runat="server" />
    <asp:Label ID="lblTypeData" runat="server" />
    <asp:Label ID="lblTrackingNumber" runat="server" />
    <asp:TextBox ID="txtTrackingNumber" runat="server" />
    <asp:Label ID="lblSupplier" runat="server" />
    <asp:TextBox ID="txtSupplier" runat="server" />
    <asp:Button ID="btnSupplier" Text="<%$ Resources:SupplyTrack, Supplier %>" runat="server" OnClick="btnSupplier_Click" />
    <input type="button" id="btnSearchSupplier" value="<%$ Resources:SupplyTrack, SearchSupplier %>" runat="server" onclick="OpenWindowSearchSupplier()" />
    <asp:RequiredFieldValidator ID="rfvSupplier" runat="server" Enabled="false" ControlToValidate="txtSupplier" Text="*" />
    <asp:Label ID="lblSupplierDescription" runat="server" />
    <asp:HiddenField ID="hdnSupplier" runat="server" />
    <asp:Label ID="lblAdress" runat="server" />
    <asp:Label ID="lblAdressData" runat="server" />
    <asp:Label ID="lblEquipment" runat="server" />
    <asp:TextBox ID="txtEquipment" runat="server" />
    <asp:Label ID="lblCustomer" runat="server" />
    <asp:TextBox ID="txtCustomer" runat="server" />
    <asp:Button ID="btnCustomer" Text="<%$ Resources:SupplyTrack, Customer %>" runat="server" OnClick="btnCustomer_Click" />
    <input type="button" id="btnSearchCustomer" value="<%$ Resources:SupplyTrack, SearchCustomer %>" runat="server" onclick="OpenWindowSearchCustomer()" />
    <asp:RequiredFieldValidator ID="RrfvCustomer" runat="server" Enabled="false" ControlToValidate="txtCustomer" Text="*" />
    <asp:Label ID="lblCustomerDescription" runat="server" />
    <asp:HiddenField ID="hdnCustomer" runat="server" />
    <asp:Label ID="lblCity" runat="server" />
    <asp:Label ID="lblCityData" runat="server" />
    <asp:Label ID="lblOrder" runat="server" />
    <asp:TextBox ID="txtOrder" runat="server" />
    <asp:Label ID="lblDate" runat="server" />
    <asp:TextBox ID="txtInitialDate" runat="server" />
    <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtInitialDate" Text="*" />
    <asp:Label ID="lblAl" runat="server" />
    <asp:TextBox ID="txtEndDate" runat="server" />
    <dramcale:Calendar ID="calEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevEndDate" runat="server" ControlExtender="meeEndDate" ControlToValidate="txtEndDate" Text="*" />
    <asp:Label ID="lblDateFormat" runat="server" />
    <asp:Label ID="lblState" runat="server" />
    <asp:Label ID="lblStateData" runat="server" />
    <asp:TextBox ID="txtRelease" runat="server" />
    <asp:Label ID="lblWithOut" runat="server" />
    <asp:CheckBox ID="chkWithOut" runat="server" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:Label ID="lblCountryData" runat="server" />
    <asp:Label ID="lblInvoice" runat="server" />
    <asp:TextBox ID="txtInvoice" runat="server" />
    <asp:Label ID="lblWarehouseRelation" runat="server" />
    <asp:CheckBox ID="chkWarehouseRelation" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryNumber %>" /> <asp:TextBox ID="txtEntryNumber" runat="server" />
    <asp:Label ID="lblSerieInvoice" runat="server" />
    <asp:TextBox ID="txtSerieInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:RadioButtonList ID="rblStatus" runat="server"><asp:ListItem Value="" Text="<%$ Resources:SupplyTrack, All %>" Selected="True" /><asp:ListItem Value="O" Text="<%$ Resources:SupplyTrack, Abierta %>" /><asp:ListItem Value="F" Text="<%$ Resources:SupplyTrack, Cerrada %>" /></asp:RadioButtonList>
    ITN <asp:TextBox ID="txtITN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="calInvoiceDate" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblInvoiceDateFormat" runat="server" />
    <ajax:MaskedEditValidator ID="mevInvoiceDate" runat="server" ControlExtender="meeInvoiceDate" ControlToValidate="txtInvoiceDate" Text="*" />
    <asp:TextBox ID="txtPedimento" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpSearchCargoRelease" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblCargoRelease" runat="server"><tr><td></td></tr></table>
    <table><tr id="trGridCargorelease" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdCargoReleaseFC" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="grdCargoReleaseFC_PageIndexChanging" OnRowDataBound="grdCargoReleaseFC_RowDataBound">
        <Columns>
            <asp:HyperLinkField DataTextField="Number" DataNavigateUrlFields="IdCargoRelease" DataNavigateUrlFormatString="Pag_AddCargoRelease.aspx?idCargoRelease={0}" />
            <asp:BoundField DataField="Number" />
        </Columns>
    </asp:GridView>
    <asp:GridView ID="grdCargoRelease" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnRowDataBound="grdCargoRelease_OnRowDataBound">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:HiddenField ID="hdnIdCargoRelease" runat="server" Value='<%# Eval("IdCargoRelease") %>' /><%# Eval("Entity") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Location" />
            <asp:BoundField DataField="Date" />
            <asp:BoundField DataField="Login" />
            <asp:TemplateField><ItemTemplate><asp:GridView ID="grdCargoReleaseDetails" runat="server" AutoGenerateColumns="false" ShowHeader="false" DataSource='<%# Eval("LstCargoReleaseDetailGroup") %>' OnRowDataBound="grdCargoReleaseDetails_OnRowDataBound"><Columns>
<asp:BoundField HeaderText="<%$ Resources:SupplyTrack, DestinationLocation %>" DataField="DestinationLocation" />
<asp:BoundField HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" DataField="EquipmentNumber" />
<asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Supplier %>"><ItemTemplate><asp:Label ID="lblSupplier" runat="server" /><asp:Button ID="btnSupplier" Text="<%$ Resources:SupplyTrack, Supplier %>" runat="server" /><asp:Panel ID="pnlSupplier" runat="server"><asp:GridView ID="grdSupplier" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdSupplier_OnRowDataBound"><Columns><asp:BoundField /></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Customer %>"><ItemTemplate><asp:Label ID="lblCustomer" runat="server" /><asp:Button ID="btnCustomer" Text="<%$ Resources:SupplyTrack, Customer %>" runat="server" /><asp:Panel ID="pnlCustomer" runat="server"><asp:GridView ID="grdCustomer" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdCustomer_OnRowDataBound"><Columns><asp:BoundField /></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PurchaseOrders %>"><ItemTemplate><asp:Label ID="lblPurchaseOrders" runat="server" /><asp:Button ID="btnPurchaseOrders" Text="<%$ Resources:SupplyTrack, PurchaseOrders %>" runat="server" /><asp:Panel ID="pnlPurchaseOrders" runat="server"><asp:GridView ID="grdPurchaseOrders" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdPurchaseOrders_OnRowDataBound"><Columns><asp:HyperLinkField /><asp:BoundField /></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SaleOrders %>"><ItemTemplate><asp:Label ID="lblSaleOrders" runat="server" /><asp:Button ID="btnSaleOrders" Text="<%$ Resources:SupplyTrack, SaleOrders %>" runat="server" /><asp:Panel ID="pnlSaleOrders" runat="server"><asp:GridView ID="grdSaleOrders" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdSaleOrders_OnRowDataBound"><Columns><asp:HyperLinkField /><asp:BoundField /></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Release %>"><ItemTemplate><asp:Button ID="btnRelease" Text="<%$ Resources:SupplyTrack, Release %>" runat="server" Visible="false" /><asp:Panel ID="pnlRelease" runat="server"><asp:GridView ID="grdRelease" runat="server" AutoGenerateColumns="false"><Columns><asp:HyperLinkField /></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PurchaseInvoices %>"><ItemTemplate><asp:Label ID="lblPurchaseInvoices" runat="server" /><asp:Button ID="btnPurchaseInvoices" Text="<%$ Resources:SupplyTrack, PurchaseInvoices %>" runat="server" /><asp:Panel ID="pnlPurchaseInvoices" runat="server"><asp:GridView ID="grdPurchaseInvoices" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdPurchaseInvoices_OnRowDataBound"><Columns><asp:HyperLinkField /><asp:BoundField /></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SaleInvoices %>"><ItemTemplate><asp:Label ID="lblSaleInvoices" runat="server" /><asp:Button ID="btnSaleInvoices" Text="<%$ Resources:SupplyTrack, SaleInvoices %>" runat="server" /><asp:Panel ID="pnlSaleInvoices" runat="server"><asp:GridView ID="grdSaleInvoices" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdSaleInvoices_OnRowDataBound"><Columns><asp:HyperLinkField /><asp:BoundField /></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField>
</Columns></asp:GridView></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblStatus" runat="server" Text='<%# Eval("Status") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnLinkCargoRelease" runat="server" Visible="false" OnClick="btnLinkCargoRelease_Click" />
    <asp:Label ID="lblExceptions" runat="server" />
    <dramflyo:Flyout ID="Flyout" runat="server" />
    <asp:Panel ID="Temp" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
