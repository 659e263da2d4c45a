<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddTPSInvoice" %>
<%-- Pag_AddTPSInvoice (module 11): a TPS (third-party service) invoice: number, date, supplier, customer location,
     currency, retentions and advances; once saved, its detail lines and their taxes. --%>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <ajax:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
    <asp:Button ID="ButtonNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="ButtonNew_Click" CausesValidation="false" />
    <asp:Button ID="ButtonSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="ButtonSearch_Click" CausesValidation="false" />
    <asp:Button ID="btnSCMInvoice" Text="<%$ Resources:SupplyTrack, SCMInvoice %>" runat="server" Visible="false" OnClientClick="var p = stControl('pnlSCMInvoice'); p.style.display = p.style.display == 'none' ? '' : 'none'; return false;" />
    <ajax:HoverMenuExtender ID="hmeSCMInvoice" runat="server" />
    <asp:Panel ID="pnlSCMInvoice" runat="server" style="display:none">
    <asp:GridView ID="grdSCMInvoice" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdSCMInvoice_RowDataBound">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="lkbInvoice" runat="server" Text='<%# Eval("NumeroFactura") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" />
        <asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
      </Columns>
    </asp:GridView>
    </asp:Panel>
    <asp:UpdatePanel ID="UpdatePanelError" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="LabelError" runat="server" />
    <asp:HiddenField ID="HiddenFieldModoPagina" runat="server" Value="N" />
    <asp:HiddenField ID="HiddenFieldIdTPSInvoice" runat="server" />
    <asp:TextBox ID="TextBoxInvoiceNumber" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidatorInvoiceNumber" runat="server" ControlToValidate="TextBoxInvoiceNumber" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ControlNumber %>" /> <asp:TextBox ID="TextBoxControlNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="TextBoxDate" runat="server" />
    <dramcale:Calendar ID="calendarDate" runat="server" DatePickerMode="true" TextBoxId="TextBoxDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:RequiredFieldValidator ID="vldRequieredInvoiceDate" runat="server" ControlToValidate="TextBoxDate" Text="*" />
    <ajax:MaskedEditExtender ID="maskedEditExtenderDate" runat="server" TargetControlID="TextBoxDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="maskedEditValidatorDate" runat="server" ControlExtender="maskedEditExtenderDate" ControlToValidate="TextBoxDate" Text="*" />
    <asp:UpdatePanel ID="UpdatePanelSupplier" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierLocation %>" /> <asp:TextBox ID="txtSupplierLocation" runat="server" />
    <asp:Button ID="btnValidateSupplier" Text="<%$ Resources:SupplyTrack, ValidateSupplier %>" runat="server" OnClick="btnValidateSupplier_Click" CausesValidation="false" />
    <asp:Button ID="btnSearchSupplier" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClientClick="OpenWindowSearchSupplier(); return false;" />
    <asp:HiddenField ID="hdnIdSupplierLocation" runat="server" />
    <asp:RequiredFieldValidator ID="rfvSupplier" runat="server" ControlToValidate="txtSupplierLocation" Text="*" />
    <div id="lblNumberSupplier" runat="server"></div>
    <div id="lblCompanyNameSupplier" runat="server"></div>
    <div id="lblTaxIDSupplier" runat="server"></div>
    <div id="lblLocationTypeSupplier" runat="server"></div>
    <div id="lblAddressSupplier" runat="server"></div>
    <div id="lblCityZipCodeSupplier" runat="server"></div>
    <div id="lblStateSupplier" runat="server"></div>
    <div id="lblCountrySupplier" runat="server"></div>
    <asp:UpdatePanel ID="UpdatePanelCustomer" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomerLocation %>" /> <asp:TextBox ID="txtCustomerLocation" runat="server" />
    <asp:Button ID="btnValidateCustomer" Text="<%$ Resources:SupplyTrack, ValidateCustomer %>" runat="server" OnClick="btnValidateCustomer_Click" CausesValidation="false" />
    <asp:HiddenField ID="hdnIdCustomerLocation" runat="server" />
    <asp:RequiredFieldValidator ID="rfvCustomerLocation" runat="server" ControlToValidate="txtCustomerLocation" Text="*" />
    <div id="lblNumberCustomer" runat="server"></div>
    <div id="lblCompanyNameCustomer" runat="server"></div>
    <div id="lblTaxIDCustomer" runat="server"></div>
    <div id="lblLocationTypeCustomer" runat="server"></div>
    <div id="lblAddressCustomer" runat="server"></div>
    <div id="lblCityZipCodeCustomer" runat="server"></div>
    <div id="lblStateCustomer" runat="server"></div>
    <div id="lblCountryCustomer" runat="server"></div>
    <asp:UpdatePanel ID="UpdatePanelCurrency" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <webc:DropDownListEx ID="DropDownListCurrency" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownListCurrency_SelectedIndexChanged" />
    <asp:CompareValidator ID="CompareValidatorCurrency" runat="server" ControlToValidate="DropDownListCurrency" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyFactor %>" /> <asp:TextBox ID="TextBoxCurrencyConversion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeType %>" /> <asp:TextBox ID="TextBoxExchangeRate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comments %>" /> <asp:TextBox ID="TextBoxComments" runat="server" />
    <asp:UpdatePanel ID="UpdatePanelTotals" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="labelValueinDollarsTotals" runat="server"></div>
    <div id="labelSubtotalTotals" runat="server"></div>
    <div id="labelTaxesTotals" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Retentions %>" /> <asp:TextBox ID="TextBoxRetentions" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidatorRetentions" runat="server" ControlToValidate="TextBoxRetentions" ValidationExpression="^\d+(\.\d+)?$" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Advance %>" /> <asp:TextBox ID="TextBoxAdvancePayment" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidatorAnticipo" runat="server" ControlToValidate="TextBoxAdvancePayment" ValidationExpression="^\d+(\.\d+)?$" Text="*" />
    <div id="labelTotalTotals" runat="server"></div>
    <input type="button" id="buttonAttachedFiles" value="<%$ Resources:SupplyTrack, AttachedFiles %>" runat="server" onclick="OpenAddImages()" />
    <asp:UpdatePanel ID="UpdatePanelDetails" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="divTPSDetails" runat="server"><a href="#" onclick="stOpenWindow('Pop_TPSInvoiceDetail.aspx?TPSID=' + stControl('HiddenFieldIdTPSInvoice').value, 750, 550); return false;"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AddDetail %>" /></a></div>
    <obougrid:Grid ID="gridTPSInvoiceDetails" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdTPSInvoiceDetail" Visible="false" />
        <obougrid:Column DataField="Servicio" HeaderText="<%$ Resources:SupplyTrack, Service %>" />
        <obougrid:Column DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
        <obougrid:Column DataField="Impuesto" HeaderText="<%$ Resources:SupplyTrack, Tax %>"><TemplateSettings TemplateId="TaxesTemplate" /></obougrid:Column>
        <obougrid:Column DataField="IdTPSInvoiceDetail" HeaderText="<%$ Resources:SupplyTrack, Delete %>"><TemplateSettings TemplateId="DeleteMode" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="TaxesTemplate" runat="server"><Template><a href="#" onclick="event.stopPropagation(); return ShowTaxes(this);"><%# Container.Value %></a></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="DeleteMode" runat="server"><Template><input type="button" value="Delete" onclick="DeleteDetail(<%# Container.Value %>)" /></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <div id="labelAmountDetails" runat="server"></div>
    <div id="labelTaxesDetails" runat="server"></div>
    <div id="labelTotalDetails" runat="server"></div>
    <asp:Button ID="ButtonRefreshDetails" Text="<%$ Resources:SupplyTrack, RefreshDetails %>" runat="server" OnClick="ButtonRefreshDetails_Click" />
    <obougrid:Grid ID="grdTaxes" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdTaxes_update" OnDeleteCommand="grdTaxes_DeleteCommand" OnRebind="grdTaxes_Rebind">
      <Columns>
        <obougrid:Column DataField="IdTax" Visible="false" />
        <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
        <obougrid:Column DataField="Rate" HeaderText="<%$ Resources:SupplyTrack, Rate %>" />
        <obougrid:Column DataField="TaxOverTax" HeaderText="<%$ Resources:SupplyTrack, TaxOverTax %>" />
        <obougrid:Column DataField="Rounding" Visible="false" />
        <obougrid:Column DataField="InitialEffectiveDate" Visible="false" />
        <obougrid:Column DataField="FinalEffectiveDate" Visible="false" />
      </Columns>
    </obougrid:Grid>
    <input type="hidden" id="HiddenIDTPSDetail" runat="server" />
    <asp:UpdatePanel ID="udpLoading" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnSave" Text="<%$ Resources:SupplyTrack, Save %>" runat="server" OnClick="ButtonSave_Click" />
<script type="text/javascript">
// a line's Delete: the page method DeleteDetail removes it, then Refresh details lists the lines and totals again
function DeleteDetail(idDetail) { stPageMethod('DeleteDetail', { idDetail: idDetail }, function (deleted) { if (deleted) stControl('ButtonRefreshDetails').click(); }); }
// a line's taxes amount clicked: the line goes in HiddenIDTPSDetail and the taxes grid asks for its records again (its
// Rebind), where they are edited and deleted
function ShowTaxes(link) {
    stControl('HiddenIDTPSDetail').value = new URLSearchParams(link.parentNode.parentNode.getAttribute('data-record')).get('IdTPSInvoiceDetail');
    var form = document.forms[0];
    form.elements['<%= grdTaxes.UniqueID %>'].value = 'rebind|';
    form.submit();
    return false;
}
</script>
</asp:Content>
