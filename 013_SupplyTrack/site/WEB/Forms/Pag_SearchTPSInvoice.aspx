<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchTPSInvoice" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%-- Pag_SearchTPSInvoice (module 11): the search of the TPS invoices; a row opens the invoice (Pag_AddTPSInvoice). --%>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <ajax:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="dteInvoiceDate" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mskInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldInvoiceDate" runat="server" ControlExtender="mskInvoiceDate" ControlToValidate="txtInvoiceDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="TextBoxDateTo" runat="server" />
    <dramcale:Calendar ID="CalendarTo" runat="server" DatePickerMode="true" TextBoxId="TextBoxDateTo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtenderDateTo" runat="server" TargetControlID="TextBoxDateTo" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidatorDateTo" runat="server" ControlExtender="MaskedEditExtenderDateTo" ControlToValidate="TextBoxDateTo" Text="*" />
    <asp:UpdatePanel ID="UpdatePanelSupplier" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierLocation %>" /> <asp:TextBox ID="txtSupplierLocation" runat="server" />
    <asp:Button ID="btnValidateSupplier" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateSupplier %>" runat="server" OnClick="btnValidateSupplier_Click" />
    <asp:Button ID="btnSearchSupplier" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClientClick="OpenWindowSearchSupplier(); return false;" />
    <asp:HiddenField ID="hdnIdSupplierLocation" runat="server" />
    <asp:Label ID="lblInfoSupplierName" runat="server" />
    <asp:Label ID="lblInfoSupplierAdress" runat="server" />
    <asp:UpdatePanel ID="UpdatePanelCustomer" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:TextBox ID="txtCustomerLocation" runat="server" />
    <asp:Button ID="btnValidateCustomer" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateCustomer %>" runat="server" OnClick="btnValidateCustomer_Click" />
    <asp:HiddenField ID="hdnIdCustomerLocation" runat="server" />
    <asp:Label ID="lblInfoCustomerName" runat="server" />
    <asp:Label ID="lblInfoCustomerAdress" runat="server" />
    <asp:TextBox ID="txtControlNumber" runat="server" />
    <webc:DropDownListEx ID="DropDownListCurrency" runat="server" />
    <webc:DropDownListEx ID="DropDownListAnnex" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ServiceNumber %>" /> <asp:TextBox ID="txtServiceNumber" runat="server" />
    <input type="radio" id="RadioInvoiceStateAll" runat="server" name="RadioInvoiceState" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, All %>" />
    <input type="radio" id="RadioInvoiceStateActive" runat="server" name="RadioInvoiceState" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" />
    <input type="radio" id="RadioInvoiceStateClosed" runat="server" name="RadioInvoiceState" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Closed %>" />
    <input type="radio" id="RadioInvoiceStateCanceled" runat="server" name="RadioInvoiceState" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Canceled %>" />
    <asp:HiddenField ID="HiddenFieldInvoiceState" runat="server" />
    <asp:Label ID="lblActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" />
    <input type="button" id="btnSearch" value="<%= GetGlobalResourceObject("SupplyTrack", "Search") %>" onclick="__doPostBack('<%= UpdatePanelResults.UniqueID %>', 'Search');" />
    <asp:UpdatePanel ID="UpdatePanelResults" runat="server" OnLoad="UpdatePanelResults_Load"><ContentTemplate>
    <obougrid:Grid ID="gridTPSInvoices" runat="server" AutoGenerateColumns="false" AutoPostBackOnSelect="true" OnSelect="OnRecordSelected">
      <Columns>
        <obougrid:Column DataField="IdTPSInvoice" Visible="false" />
        <obougrid:Column DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
        <obougrid:Column DataField="NoControl" HeaderText="<%$ Resources:SupplyTrack, ControlNumber %>" />
        <obougrid:Column DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>"><TemplateSettings TemplateId="DateTemplate" /></obougrid:Column>
        <obougrid:Column DataField="ProveedorNombre" HeaderText="<%$ Resources:SupplyTrack, SupplierName %>" />
        <obougrid:Column DataField="ValorServicios" HeaderText="<%$ Resources:SupplyTrack, ServicesValue %>" />
        <obougrid:Column DataField="Comentarios" HeaderText="<%$ Resources:SupplyTrack, Comments %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="DateTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="linkImageTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    </ContentTemplate></asp:UpdatePanel>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
