<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddPreformaInvoices" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%-- Pop_AddPreformaInvoices (module 10): links proforma invoices to an invoice. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="h1Title" runat="server"></div>
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblTemporaryNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TemporaryNumber %>" /> <asp:TextBox ID="txbTemporaryNumber" runat="server" />
    <asp:Label ID="lblInvoiceDate" runat="server" />
    <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="dteInvoiceDate" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mskInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldInvoiceDate" runat="server" ControlExtender="mskInvoiceDate" ControlToValidate="txtInvoiceDate" Text="*" />
    <asp:Label ID="lblInvoiceSerie" runat="server" />
    <asp:TextBox ID="txtInvoiceSerie" runat="server" />
    <asp:Label ID="lblCustomer" runat="server" />
    <asp:TextBox ID="txtCustomerNumber" runat="server" />
    <asp:HiddenField ID="hdnIdCustomer" runat="server" />
    <asp:HiddenField ID="hdnIdCustomerLocation" runat="server" />
    <asp:Button ID="btnValidateCustomer" Text="<%$ Resources:SupplyTrack, ValidateCustomer %>" runat="server" OnClick="btnValidateCustomer_Click" CausesValidation="false" />
    <asp:Label ID="lblInvoiceNumber" runat="server" />
    <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:Label ID="lblCustomerName" runat="server" />
    <asp:Label ID="lblInfoCustomerName" runat="server" />
    <asp:Label ID="lblSupplier" runat="server" />
    <asp:TextBox ID="txtSupplierNumber" runat="server" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdSupplierLocation" runat="server" />
    <asp:Button ID="btnValidateSupplier" Text="<%$ Resources:SupplyTrack, ValidateSupplier %>" runat="server" OnClick="btnValidateSupplier_Click" CausesValidation="false" />
    <input type="button" id="btnOpenSearchSupplier" value="<%$ Resources:SupplyTrack, SearchSupplier %>" runat="server" onclick="OpenWindowSearchSupplier()" />
    <asp:RequiredFieldValidator ID="rfvSupplierLocation" runat="server" ControlToValidate="txtSupplierNumber" Text="*" />
    <asp:Label ID="lblCustomerAdress" runat="server" />
    <asp:Label ID="lblInfoCustomerAdress" runat="server" />
    <asp:Label ID="lblSupplierName" runat="server" />
    <asp:Label ID="lblInfoSupplierName" runat="server" />
    <asp:Label ID="lblCustomerLocation" runat="server" />
    <asp:Label ID="lblInfoCustomerLocation" runat="server" />
    <asp:Label ID="lblSupplierAdress" runat="server" />
    <asp:Label ID="lblInfoSupplierAdress" runat="server" />
    <asp:Label ID="lblControlNumber" runat="server" />
    <asp:TextBox ID="txtCotrolNumber" runat="server" />
    <asp:Label ID="lblSupplierLocation" runat="server" />
    <asp:Label ID="lblInfoSupplierLocation" runat="server" />
    <asp:Label ID="lblIncoterm" runat="server" />
    <webc:DropDownListEx ID="cmbIncoterm" runat="server" />
    <asp:Label ID="lblPurchaser" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <asp:Label ID="lblCreationMode" runat="server" />
    <webc:DropDownListEx ID="cmbCreationMode" runat="server" />
    <asp:Label ID="lblCurrency" runat="server" />
    <webc:DropDownListEx ID="cmbCurrency" runat="server" />
    <asp:Label ID="lblRelease" runat="server" />
    <asp:TextBox ID="txtRelease" runat="server" />
    <asp:Label ID="lblPaymentTerms" runat="server" />
    <webc:DropDownListEx ID="cmbPaymentTerms" runat="server" />
    <asp:Label ID="lblSupplierPartNumber" runat="server" />
    <asp:TextBox ID="txtSupplierPartNumber" runat="server" />
    <asp:Label ID="lblOrder" runat="server" />
    <asp:TextBox ID="txtOrder" runat="server" />
    <asp:Label ID="lblServiceNumber" runat="server" />
    <asp:TextBox ID="txtServiceNumber" runat="server" />
    <asp:Label ID="lblCompanyPartNumber" runat="server" />
    <asp:TextBox ID="txtCompanyPartNumber" runat="server" />
    <asp:Label ID="lblSerieNumber" runat="server" />
    <asp:TextBox ID="txtSerieNumber" runat="server" />
    <asp:Label ID="lblService" runat="server" />
    <webc:DropDownListEx ID="cmbService" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:UpdatePanel ID="udpGrdDocs" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lbltitleGrdInvoices" runat="server" />
    <asp:GridView ID="grdInvoices" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="grdInvoices_PageIndexChanging" OnRowCommand="grdInvoices_ItemCommand" OnRowDataBound="grdInvoices_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="lnkAddInvoice" runat="server" CommandName="AddInvoice" CommandArgument='<%# Eval("IdFactura") %>' Text='<%# Eval("NumeroFactura") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Serie" HeaderText="<%$ Resources:SupplyTrack, Series %>" />
            <asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundField DataField="DProveedor" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
            <asp:BoundField DataField="DCliente" HeaderText="<%$ Resources:SupplyTrack, Customer %>" />
            <asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="ValorMateriales" HeaderText="<%$ Resources:SupplyTrack, MaterialsValue %>" />
            <asp:BoundField DataField="ValorServicios" HeaderText="<%$ Resources:SupplyTrack, ServicesValue %>" />
            <asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblMessageGrid" runat="server" />
    <asp:Label ID="lbltitleGrdInvSel" runat="server" />
    <asp:GridView ID="grdInvoiceSelected" runat="server" AutoGenerateColumns="false" OnRowDeleting="grdInvoiceSelected_RowDeleting" OnRowDataBound="grdInvoiceSelected_RowDataBound">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdInvoice" runat="server" Text='<%# Eval("IdFactura") %>' Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundField DataField="ValorMateriales" HeaderText="<%$ Resources:SupplyTrack, MaterialsValue %>" />
            <asp:BoundField DataField="ValorServicios" HeaderText="<%$ Resources:SupplyTrack, ServicesValue %>" />
            <asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
        </Columns>
    </asp:GridView>
    <asp:CheckBox ID="checkGroupDetails" runat="server" />
    <asp:Button ID="btnCreateFromBLs" Text="<%$ Resources:SupplyTrack, CreateFromBLs %>" runat="server" OnClick="btnCreateFromInvoices_Click" />
</asp:Content>
