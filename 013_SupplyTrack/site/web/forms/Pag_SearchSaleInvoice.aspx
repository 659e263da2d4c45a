<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchSaleInvoice" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackInvoiceUUID" Src="~/WEB/UserControls/SupplyTrackInvoiceUUID.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_SearchSaleInvoice (module 12): the company's sale invoices searched (the latest ones first); a row opens Pag_AddSaleInvoice. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpBtnNewSearch" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnNewSearch" Text="<%$ Resources:SupplyTrack, NewSearch %>" runat="server" OnClick="btnNewSearch_Click" />
    <asp:HiddenField ID="hdnIdOrder" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtInvoiceSerie" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:Label ID="lblInvoiceDate" runat="server" />
    <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="dteInvoiceDate" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mskInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldInvoiceDate" runat="server" ControlExtender="mskInvoiceDate" ControlToValidate="txtInvoiceDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierNumber %>" /> <asp:TextBox ID="txtSupplierNumber" runat="server" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnIdSupplierLocation" runat="server" />
    <asp:Button ID="btnValidateSupplier" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateSupplier %>" runat="server" OnClick="btnValidateSupplier_Click" />
    <input type="button" id="btnSearchSupplier" value="..." onclick="OpenWindowSearchSupplier()" />
    <asp:Label ID="lblCustomer" runat="server" />
    <asp:TextBox ID="txtCustomerNumber" runat="server" />
    <asp:HiddenField ID="hdnIdCustomer" runat="server" />
    <asp:HiddenField ID="hdnIdCustomerLocation" runat="server" />
    <asp:Button ID="btnValidateCustomer" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateCustomer %>" runat="server" OnClick="btnValidateCustomer_Click" />
    <input type="button" id="btnSearchCustomer" value="..." onclick="OpenWindowSearchCustomer()" />
    <asp:Label ID="lblInfoSupplierName" runat="server" />
    <asp:Label ID="lblInfoCustomerName" runat="server" />
    <asp:Label ID="lblInfoSupplierAdress" runat="server" />
    <asp:Label ID="lblInfoCustomerAdress" runat="server" />
    <asp:Label ID="lblInfoSupplierLocation" runat="server" />
    <asp:Label ID="lblInfoCustomerLocation" runat="server" />
    <asp:TextBox ID="txtDeliveryNumber" runat="server" />
    <asp:Label ID="lblCorporativeNumber" runat="server" />
    <asp:TextBox ID="txtCorpNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Seller %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompSeller" runat="server" WebServiceType="UsersUserName" />
    UUID <uc:SupplyTrackInvoiceUUID ID="txtUUID" runat="server" />
    <webc:DropDownListEx ID="cmbCurrency" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ControlNumber %>" /> <asp:TextBox ID="txtCotrolNumber" runat="server" />
    <webc:DropDownListEx ID="cmbPaymentTerms" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReferenceNumber %>" /> <asp:TextBox ID="txtReferenceNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Order %>" /> <asp:TextBox ID="txtOrder" runat="server" />
    <asp:Label ID="lblIncoterm" runat="server" />
    <webc:DropDownListEx ID="cmbIncoterm" runat="server" />
    <asp:Label ID="lblCompanyPartNumber" runat="server" />
    <asp:TextBox ID="txtCompanyPartNumber" runat="server" />
    <asp:Label ID="lblCreationMode" runat="server" />
    <webc:DropDownListEx ID="cmbCreationMode" runat="server" />
    <webc:DropDownListEx ID="cmbService" runat="server" />
    <asp:Label ID="lblSerieNumber" runat="server" />
    <asp:TextBox ID="txtSerieNumber" runat="server" />
    <input type="radio" id="RadioInvoiceStateAll" runat="server" name="RadioInvoiceState" checked="true" onclick="stControl('HiddenFieldInvoiceState').value = ''" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, All %>" />
    <input type="radio" id="RadioInvoiceStateActive" runat="server" name="RadioInvoiceState" onclick="stControl('HiddenFieldInvoiceState').value = 'O'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" />
    <input type="radio" id="RadioInvoiceStateClosed" runat="server" name="RadioInvoiceState" onclick="stControl('HiddenFieldInvoiceState').value = 'F'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Closed %>" />
    <input type="radio" id="RadioInvoiceStateCanceled" runat="server" name="RadioInvoiceState" onclick="stControl('HiddenFieldInvoiceState').value = 'C'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Canceled %>" />
    <asp:HiddenField ID="HiddenFieldInvoiceState" runat="server" />
    <asp:Label ID="lblSupplierPartNumber" runat="server" />
    <asp:TextBox ID="txtSupplierPartNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, All %>" /> <asp:CheckBox ID="chkAll" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Fiscal %>" /> <asp:CheckBox ID="chkFiscal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Transit %>" /> <asp:CheckBox ID="chkTransit" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Miscellaneous %>" /> <asp:CheckBox ID="chkMiscelaneous" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ServiceNumber %>" /> <asp:TextBox ID="txtServiceNumber" runat="server" />
    <asp:Label ID="lblActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" Checked="true" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpGrdPurchaseInvoice" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdPurchaseInvoice" runat="server" AutoGenerateColumns="false" AutoPostBackOnSelect="true" OnSelect="grdPurchaseInvoice_Select" OnRowDataBound="grdPurchaseInvoice_RowDataBound">
        <Columns>
            <obougrid:Column DataField="IdFactura" Visible="false" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Hazmat %>"><TemplateSettings TemplateId="Hazmat" /></obougrid:Column>
            <obougrid:Column DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <obougrid:Column DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>"><TemplateSettings TemplateId="DateTemplate" /></obougrid:Column>
            <obougrid:Column DataField="DCliente" HeaderText="<%$ Resources:SupplyTrack, Customer %>" />
            <obougrid:Column DataField="DProveedor" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
            <obougrid:Column DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" DataFormatString="{0:N2}" />
            <obougrid:Column DataField="" HeaderText=""><TemplateSettings TemplateId="lnkImageTemplate" /></obougrid:Column>
        </Columns>
        <Templates>
            <obougrid:GridTemplate ID="DateTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="lnkImageTemplate" runat="server"><Template><asp:Panel ID="pnlImage" runat="server"><asp:Panel ID="pnlImage2" runat="server"><input type="button" id="lnkImage" value="<%$ Resources:SupplyTrack, Image %>" runat="server" /></asp:Panel></asp:Panel></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="Hazmat" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        </Templates>
    </obougrid:Grid>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <asp:UpdatePanel ID="udpDlgInvoiceTemplate" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgInvoiceTemplate" runat="server">
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Label ID="lblInvoiceTemplate" runat="server" />
    <asp:DropDownList ID="ddlInvoiceTemplate" runat="server" DataTextField="TemplateName" DataValueField="IdInvoiceTemplate" />
    <asp:Button ID="btnContinue" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinue_Click" />
    <input type="button" id="Button1" runat="server" />
    </dramwind:Dialog>
</asp:Content>
