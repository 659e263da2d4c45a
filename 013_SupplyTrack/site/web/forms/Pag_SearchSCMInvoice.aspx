<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchSCMInvoice" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%-- Pag_SearchSCMInvoice (module 11): the search of the SCM (purchase) invoices; a row opens the invoice. --%>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <asp:Button ID="btnNewSearch" Text="<%$ Resources:SupplyTrack, NewSearch %>" runat="server" OnClick="btnNewSearch_Click" />
    <asp:HiddenField ID="hdnIdOrder" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblInvoiceSerie" runat="server" />
    <asp:TextBox ID="txtInvoiceSerie" runat="server" />
    <asp:Label ID="lblInvoiceNumber" runat="server" />
    <asp:TextBox ID="txtSCMInvoiceNumber" runat="server" />
    <asp:Label ID="lblInvoiceDate" runat="server" />
    <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="dteInvoiceDate" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mskInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldInvoiceDate" runat="server" ControlExtender="mskInvoiceDate" ControlToValidate="txtInvoiceDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:Label ID="lblSupplier" runat="server" />
    <asp:TextBox ID="txtSupplierNumber" runat="server" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdSupplierLocation" runat="server" />
    <asp:Button ID="btnValidateSupplier" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateSupplier %>" runat="server" OnClick="btnValidateSupplier_Click" />
    <asp:Button ID="btnSearchSupplier" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClientClick="OpenWindowSearchSupplier(); return false;" />
    <asp:Label ID="lblCustomer" runat="server" />
    <asp:TextBox ID="txtCustomerNumber" runat="server" />
    <asp:HiddenField ID="hdnIdCustomer" runat="server" />
    <asp:HiddenField ID="hdnIdCustomerLocation" runat="server" />
    <asp:Button ID="btnValidateCustomer" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateCustomer %>" runat="server" OnClick="btnValidateCustomer_Click" />
    <input type="button" id="btnSearchCustomer" value="..." onclick="OpenWindowSearchCustomer()" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLMaster %>" /> <asp:TextBox ID="txtBLMaster" runat="server" />
    <asp:Label ID="lblSupplierName" runat="server" />
    <asp:Label ID="lblInfoSupplierName" runat="server" />
    <asp:Label ID="lblCustomerName" runat="server" />
    <asp:Label ID="lblInfoCustomerName" runat="server" />
    BL <asp:TextBox ID="txtBL" runat="server" />
    <asp:Label ID="lblSupplierAdress" runat="server" />
    <asp:Label ID="lblInfoSupplierAdress" runat="server" />
    <asp:Label ID="lblCustomerAdress" runat="server" />
    <asp:Label ID="lblInfoCustomerAdress" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportExportForm %>" /> <asp:TextBox ID="txtImportExportForm" runat="server" />
    <asp:Label ID="lblSupplierLocation" runat="server" />
    <asp:Label ID="lblInfoSupplierLocation" runat="server" />
    <asp:Label ID="lblCustomerLocation" runat="server" />
    <asp:Label ID="lblInfoCustomerLocation" runat="server" />
    TPS <asp:TextBox ID="txtTPS" runat="server" />
    <asp:Label ID="lblPurchaser" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <asp:Label ID="lblControlNumber" runat="server" />
    <asp:TextBox ID="txtCotrolNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reception %>" /> <asp:TextBox ID="txtReception" runat="server" />
    <asp:Label ID="lblCurrency" runat="server" />
    <webc:DropDownListEx ID="cmbCurrency" runat="server" />
    <asp:Label ID="lblCreationMode" runat="server" />
    <webc:DropDownListEx ID="cmbCreationMode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Insurance %>" /> <asp:TextBox ID="txtInsurance" runat="server" />
    <asp:Label ID="lblPaymentTerms" runat="server" />
    <webc:DropDownListEx ID="cmbPaymentTerms" runat="server" />
    <asp:Label ID="lblServiceNumber" runat="server" />
    <asp:TextBox ID="txtServiceNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoRelease %>" /> <asp:TextBox ID="txtCargoRelease" runat="server" />
    <asp:Label ID="lblService" runat="server" />
    <webc:DropDownListEx ID="cmbService" runat="server" />
    <input type="radio" id="RadioInvoiceStateAll" runat="server" name="RadioInvoiceState" checked="true" onclick="stControl('HiddenFieldInvoiceState').value = ''" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, All %>" />
    <input type="radio" id="RadioInvoiceStateActive" runat="server" name="RadioInvoiceState" onclick="stControl('HiddenFieldInvoiceState').value = 'O'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" />
    <input type="radio" id="RadioInvoiceStateClosed" runat="server" name="RadioInvoiceState" onclick="stControl('HiddenFieldInvoiceState').value = 'F'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Closed %>" />
    <input type="radio" id="RadioInvoiceStateCanceled" runat="server" name="RadioInvoiceState" onclick="stControl('HiddenFieldInvoiceState').value = 'C'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Canceled %>" />
    <asp:HiddenField ID="HiddenFieldInvoiceState" runat="server" />
    <asp:Label ID="lblActive" runat="server" />
    <asp:CheckBox ID="chkActive" runat="server" Checked="true" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:UpdatePanel ID="udpGrdPurchaseInvoice" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdPurchaseInvoice" runat="server" AutoGenerateColumns="false" AutoPostBackOnSelect="true" OnSelect="grdPurchaseInvoice_Select" OnRowDataBound="grdPurchaseInvoice_RowDataBound">
      <Columns>
        <obougrid:Column DataField="IdFactura" Visible="false" />
        <obougrid:Column DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
        <obougrid:Column DataField="DProveedor" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
        <obougrid:Column DataField="DCliente" HeaderText="<%$ Resources:SupplyTrack, Customer %>" />
        <obougrid:Column DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>"><TemplateSettings TemplateId="DateTemplate" /></obougrid:Column>
        <obougrid:Column DataField="ValorServicios" HeaderText="<%$ Resources:SupplyTrack, ServicesValue %>" />
        <obougrid:Column DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
        <obougrid:Column DataField=""><TemplateSettings TemplateId="lnkImageTemplate" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="DateTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="lnkImageTemplate" runat="server"><Template><asp:Panel runat="server"><asp:Panel runat="server" onclick="stopEventPropagation(event)"><input type="button" id="lnkImage" value="<%$ Resources:SupplyTrack, Image %>" runat="server" /></asp:Panel></asp:Panel></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
