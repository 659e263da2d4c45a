<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchWWithdrawal" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<%-- Pag_SearchWWithdrawal (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitle" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnNewSearch" Text="<%$ Resources:SupplyTrack, NewSearch %>" runat="server" OnClick="btnNewSearch_Click" />
    <asp:Label ID="lblEntity" runat="server" />
    <asp:Label ID="lblEntityData" runat="server" />
    <asp:Label ID="lblWWithdrawalNumber" runat="server" />
    <asp:TextBox ID="txtWWithdrawalNumber" runat="server" />
    <asp:Label ID="lblPart" runat="server" />
    <asp:TextBox ID="txtPart" runat="server" />
    <asp:Button ID="btnPartNumber" Text="<%$ Resources:SupplyTrack, PartNumber %>" runat="server" OnClick="btnPart_Click" ValidationGroup="Part" />
    <input type="button" id="btnSearchPartNumber" value="<%$ Resources:SupplyTrack, SearchPartNumber %>" runat="server" onclick="OpenWindowSearchPart()" />
    <asp:RequiredFieldValidator ID="rfvPartNumber" runat="server" ControlToValidate="txtPart" ValidationGroup="Part" Text="*" />
    <asp:Label ID="lblPartDescription" runat="server" />
    <asp:HiddenField ID="hdnPart" runat="server" />
    <asp:Label ID="lblCompanyName" runat="server" />
    <asp:Label ID="lblCompanyNameData" runat="server" />
    <asp:Label ID="lblCreatedBy" runat="server" />
    <asp:TextBox ID="txtCreatedBy" runat="server" />
    <asp:Label ID="lblModel" runat="server" />
    <asp:TextBox ID="txtModel" runat="server" />
    <asp:Button ID="btnModel" Text="<%$ Resources:SupplyTrack, Model %>" runat="server" OnClick="btnModel_Click" ValidationGroup="Model" />
    <input type="button" id="btnSearchModel" value="<%$ Resources:SupplyTrack, SearchModel %>" runat="server" onclick="OpenWindowSearchModel()" />
    <asp:RequiredFieldValidator ID="rfvModel" runat="server" ControlToValidate="txtModel" ValidationGroup="Model" Text="*" />
    <asp:Label ID="lblModelDescription" runat="server" />
    <asp:HiddenField ID="hdnModel" runat="server" />
    <asp:Label ID="lblLocationNumber" runat="server" />
    <asp:TextBox ID="txtLocationNumber" runat="server" />
    <asp:Button ID="btnLocationNumber" Text="<%$ Resources:SupplyTrack, LocationNumber %>" runat="server" OnClick="btnLocationNumber_Click" ValidationGroup="Location" />
    <input type="button" id="btnSearchLocationNumber" value="<%$ Resources:SupplyTrack, SearchLocationNumber %>" runat="server" onclick="OpenWindowSearchLocationNumber()" />
    <asp:RequiredFieldValidator ID="rfvLocation" runat="server" ControlToValidate="txtLocationNumber" ValidationGroup="Location" Text="*" />
    <asp:RequiredFieldValidator ID="rfvLocationNumber" runat="server" ControlToValidate="txtLocationNumber" ValidationGroup="Location" Text="*" />
    <asp:HiddenField ID="hdnLocationNumber" runat="server" />
    <asp:Label ID="lblEquipment" runat="server" />
    <asp:TextBox ID="txtEquipment" runat="server" />
    <asp:Label ID="lblSupplier" runat="server" />
    <asp:TextBox ID="txtSupplier" runat="server" />
    <asp:Button ID="btnSupplier" Text="<%$ Resources:SupplyTrack, Supplier %>" runat="server" OnClick="btnSupplier_Click" ValidationGroup="Supplier" />
    <input type="button" id="btnSearchSupplier" value="<%$ Resources:SupplyTrack, SearchSupplier %>" runat="server" onclick="OpenWindowSearchSupplier()" />
    <asp:RequiredFieldValidator ID="rfvSupplier" runat="server" ControlToValidate="txtSupplier" ValidationGroup="Supplier" Text="*" />
    <asp:Label ID="lblSupplierDescription" runat="server" />
    <asp:HiddenField ID="hdnSupplier" runat="server" />
    <asp:Label ID="lblType" runat="server" />
    <asp:Label ID="lblTypeData" runat="server" />
    <asp:Label ID="lblOrder" runat="server" />
    <asp:TextBox ID="txtOrder" runat="server" />
    <asp:Label ID="lblCustomer" runat="server" />
    <asp:TextBox ID="txtCustomer" runat="server" />
    <asp:Button ID="btnCustomer" Text="<%$ Resources:SupplyTrack, Customer %>" runat="server" OnClick="btnCustomer_Click" ValidationGroup="Customer" />
    <input type="button" id="btnSearchCustomer" value="<%$ Resources:SupplyTrack, SearchCustomer %>" runat="server" onclick="OpenWindowSearchCustomer()" />
    <asp:RequiredFieldValidator ID="RrfvCustomer" runat="server" ControlToValidate="txtCustomer" ValidationGroup="Customer" Text="*" />
    <asp:Label ID="lblCustomerDescription" runat="server" />
    <asp:HiddenField ID="hdnCustomer" runat="server" />
    <asp:Label ID="lblAdress" runat="server" />
    <asp:Label ID="lblAdressData" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Release %>" /> <asp:TextBox ID="txtRelease" runat="server" />
    <asp:Label ID="lblDate" runat="server" />
    <asp:TextBox ID="txtInitialDate" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlToValidate="txtInitialDate" ControlExtender="MaskedEditExtender1" Text="*" />
    <dramcale:Calendar ID="calInitialDate" runat="server" />
    <asp:Label ID="lblAl" runat="server" />
    <asp:TextBox ID="txtEndDate" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlToValidate="txtEndDate" ControlExtender="MaskedEditExtender2" Text="*" />
    <dramcale:Calendar ID="calEndDate" runat="server" />
    <asp:Label ID="lblDateFormat" runat="server" />
    <asp:Label ID="lblCity" runat="server" />
    <asp:Label ID="lblCityData" runat="server" />
    <asp:Label ID="lblInvoice" runat="server" />
    <asp:TextBox ID="txtInvoice" runat="server" />
    <asp:Label ID="lblWithOut" runat="server" />
    <asp:CheckBox ID="chkWithOut" runat="server" />
    <asp:Label ID="lblState" runat="server" />
    <asp:Label ID="lblStateData" runat="server" />
    <asp:Label ID="lblCostCenter" runat="server" />
    <asp:DropDownList ID="ddlCostCenter" runat="server" />
    <asp:Label ID="lblWarehouseRelation" runat="server" />
    <asp:CheckBox ID="chkWarehouseRelation" runat="server" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:Label ID="lblCountryData" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:RadioButtonList ID="rdbStatus" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="O" Text="<%$ Resources:SupplyTrack, Abierta %>" /><asp:ListItem Value="F" Text="<%$ Resources:SupplyTrack, Cerrada %>" /></asp:RadioButtonList>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpSearchWWithdrawal" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblWWithdrawal" runat="server"><tr><td></td></tr></table>
    <table><tr id="trGridWWithdrawal" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdWWithdrawalFC" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdWWithdrawalFC_PageIndexChanging">
      <Columns>
        <asp:HyperLinkField DataTextField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" DataNavigateUrlFields="IdWWithdrawal" DataNavigateUrlFormatString="Pag_AddWWithdrawal.aspx?idWWithdrawal={0}" />
      </Columns>
    </asp:GridView>
    <asp:GridView ID="grdWWithdrawal" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdWWithdrawal_OnRowDataBound" OnPreRender="grdWWithdrawal_PreRender">
      <Columns>
        <asp:TemplateField />
        <asp:BoundField Visible="false" DataField="IdLocation" HeaderText="<%$ Resources:SupplyTrack, Location %>" />
        <asp:BoundField DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
        <asp:BoundField Visible="false" DataField="IdCostCenter" HeaderText="<%$ Resources:SupplyTrack, CostCenter %>" />
        <asp:BoundField DataField="Login" HeaderText="<%$ Resources:SupplyTrack, User %>" />
        <asp:TemplateField><ItemTemplate><asp:GridView ID="grdWWithdrawalDetails" runat="server" AutoGenerateColumns="false" ShowHeader="false" DataSource='<%# Eval("LstWWithdrawalDetailGroup") %>' OnRowDataBound="grdWWithdrawalDetails_OnRowDataBound"><Columns>
<asp:BoundField DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
<asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Supplier %>"><ItemTemplate><asp:Label ID="lblSupplier" runat="server" /><asp:Button ID="btnSupplier" Text="<%$ Resources:SupplyTrack, Supplier %>" runat="server" /><asp:Panel ID="pnlSupplier" runat="server" style="display:none"><asp:GridView ID="grdSupplier" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstSupplier") %>' OnRowDataBound="grdSupplier_OnRowDataBound"><Columns><asp:TemplateField><ItemTemplate><asp:Label ID="lblSupplierNC" runat="server" Text='<%# Eval("NombreCorto") %>' /><asp:Label ID="lblSupplierRS" runat="server" Text='<%# Eval("RazonSocial") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Customer %>"><ItemTemplate><asp:Label ID="lblCustomer" runat="server" /><asp:Button ID="btnCustomer" Text="<%$ Resources:SupplyTrack, Customer %>" runat="server" /><asp:Panel ID="pnlCustomer" runat="server" style="display:none"><asp:GridView ID="grdCustomer" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstCustomer") %>' OnRowDataBound="grdCustomer_OnRowDataBound"><Columns><asp:TemplateField><ItemTemplate><asp:Label ID="lblCustomerNC" runat="server" Text='<%# Eval("NombreCorto") %>' /><asp:Label ID="lblCustomerRS" runat="server" Text='<%# Eval("RazonSocial") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><asp:Label ID="lblPurchaseOrders" runat="server" /><asp:Button ID="btnPurchaseOrders" Text="<%$ Resources:SupplyTrack, PurchaseOrders %>" runat="server" /><asp:Panel ID="pnlPurchaseOrders" runat="server" style="display:none"><asp:GridView ID="grdPurchaseOrders" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstPurcharseOrder") %>' OnRowDataBound="grdPurchaseOrders_OnRowDataBound"><Columns><asp:HyperLinkField DataTextField="NumeroOrden" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" /><asp:BoundField DataField="FechaCreacion" HeaderText="<%$ Resources:SupplyTrack, CreationDate %>" DataFormatString="{0:d}" /></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><asp:Label ID="lblSaleOrders" runat="server" /><asp:Button ID="btnSaleOrders" Text="<%$ Resources:SupplyTrack, SaleOrders %>" runat="server" /><asp:Panel ID="pnlSaleOrders" runat="server" style="display:none"><asp:GridView ID="grdSaleOrders" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstSalesOrder") %>' OnRowDataBound="grdSaleOrders_OnRowDataBound"><Columns><asp:HyperLinkField DataTextField="NumeroOrden" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" /><asp:BoundField DataField="FechaCreacion" HeaderText="<%$ Resources:SupplyTrack, CreationDate %>" DataFormatString="{0:d}" /></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><asp:Label ID="lblRelease" runat="server" /><asp:Button ID="btnRelease" Text="<%$ Resources:SupplyTrack, Release %>" runat="server" /><asp:Panel ID="pnlRelease" runat="server" style="display:none"><asp:GridView ID="grdRelease" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstRelease") %>' OnRowDataBound="grdRelease_OnRowDataBound"><Columns><asp:HyperLinkField DataTextField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" /></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><asp:Label ID="lblPurchaseInvoices" runat="server" /><asp:Button ID="btnPurchaseInvoices" Text="<%$ Resources:SupplyTrack, PurchaseInvoices %>" runat="server" /><asp:Panel ID="pnlPurchaseInvoices" runat="server" style="display:none"><asp:GridView ID="grdPurchaseInvoices" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstPurcharseInvoice") %>' OnRowDataBound="grdPurchaseInvoices_OnRowDataBound"><Columns><asp:HyperLinkField DataTextField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:d}" /></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><asp:Label ID="lblSaleInvoices" runat="server" /><asp:Button ID="btnSaleInvoices" Text="<%$ Resources:SupplyTrack, SaleInvoices %>" runat="server" /><asp:Panel ID="pnlSaleInvoices" runat="server" style="display:none"><asp:GridView ID="grdSaleInvoices" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstSalesInvoice") %>' OnRowDataBound="grdSaleInvoices_OnRowDataBound"><Columns><asp:HyperLinkField DataTextField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:d}" /></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField>
</Columns></asp:GridView></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Status %>"><ItemTemplate><asp:Label ID="lblStatus" runat="server" Text='<%# Eval("Status") %>' /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Label ID="lblExceptions" runat="server" />
    <dramflyo:Flyout ID="Flyout" runat="server" />
    <asp:Panel ID="Temp" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
