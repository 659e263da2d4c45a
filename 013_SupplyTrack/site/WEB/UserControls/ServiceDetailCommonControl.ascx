<%-- The fields a service line of an invoice shares in every Pop_ServiceDetail* popup (SupplyTrack.WEB.UserControls.ServiceDetailCommonControl):
     item, quantity, service, unit price, nationality, annex, currency, the taxes of the invoice's locations (grdTaxes)
     and the TPS invoices the line carries (grdTPSInvoice) --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.ServiceDetailCommonControl" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:HiddenField ID="hdnIdInvoice" runat="server" Value="-1" />
<asp:HiddenField ID="hdnIdSupplier" runat="server" Value="-1" />
<asp:HiddenField ID="hdnIdCustomer" runat="server" Value="-1" />
<asp:HiddenField ID="hdnInvoiceDate" runat="server" />
<asp:HiddenField ID="hdnIdLocationSupplier" runat="server" Value="-1" />
<asp:HiddenField ID="hdnIdLocationCustomer" runat="server" Value="-1" />
<asp:HiddenField ID="hdnIdCountryCia" runat="server" Value="-1" />
<asp:HiddenField ID="hdnIdCountrySup" runat="server" Value="-1" />
<asp:HiddenField ID="hdnLstIdImages" runat="server" />
<asp:UpdatePanel ID="udpService" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Item %>" /> <asp:TextBox ID="txtItem" runat="server" />
    <asp:RegularExpressionValidator ID="revItem" runat="server" ControlToValidate="txtItem" ValidationExpression="^\d+$" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtQuantity" runat="server" />
    <asp:RequiredFieldValidator ID="rfvQuantity" runat="server" ControlToValidate="txtQuantity" Text="*" />
    <asp:RegularExpressionValidator ID="revQuantity" runat="server" ControlToValidate="txtQuantity" ValidationExpression="^\d+(\.\d+)?$" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ServiceNumber %>" /> <asp:TextBox ID="txtServiceNumber" runat="server" />
    <asp:Button ID="btnValidateService" runat="server" CausesValidation="false" OnClick="btnValidateService_Click" style="display:none" />
    <asp:TextBox ID="txtIdService" runat="server" Visible="false" />
    <asp:HiddenField ID="hdnIdService" runat="server" Value="-1" />
    <asp:CustomValidator ID="cusIdService" runat="server" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitPrice %>" /> <asp:TextBox ID="txtUnitPrice" runat="server" />
    <asp:RequiredFieldValidator ID="rfvUnitaryPrice" runat="server" ControlToValidate="txtUnitPrice" Text="*" />
    <asp:RegularExpressionValidator ID="revUnitaryPrice" runat="server" ControlToValidate="txtUnitPrice" ValidationExpression="^\d+(\.\d+)?$" Text="*" />
    <asp:Label ID="lblInfoServiceDescripcion" runat="server" />
    <input type="radio" id="rdbNational" name="Nationality" runat="server" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, National %>" />
    <input type="radio" id="rdbInternational" name="Nationality" runat="server" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, International %>" />
    <asp:Label ID="lblInfoAnnexDescription" runat="server" />
    <asp:HiddenField ID="hdnIdAnnex" runat="server" Value="-1" />
    <input type="radio" id="rdbOwn" name="Ownership" runat="server" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Own %>" />
    <input type="radio" id="rdbThird" name="Ownership" runat="server" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Third %>" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comments %>" /> <asp:TextBox ID="txtComments" runat="server" TextMode="MultiLine" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="ddlCurrency" runat="server" />
    <asp:CompareValidator ID="cvCurrency" runat="server" ControlToValidate="ddlCurrency" ValueToCompare="-1" Operator="NotEqual" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyConversion %>" /> <asp:TextBox ID="txtCurrencyConversion" runat="server" />
    <asp:RequiredFieldValidator ID="rfvCurrencyConversion" runat="server" ControlToValidate="txtCurrencyConversion" Text="*" />
    <asp:RegularExpressionValidator ID="revCurrencyConversion" runat="server" ControlToValidate="txtCurrencyConversion" ValidationExpression="^\d+(\.\d+)?$" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeRate %>" /> <asp:TextBox ID="txtExchangeRate" runat="server" />
    <asp:RequiredFieldValidator ID="rfvExchangeRate" runat="server" ControlToValidate="txtExchangeRate" Text="*" />
    <asp:RegularExpressionValidator ID="revExchangeRate" runat="server" ControlToValidate="txtExchangeRate" ValidationExpression="^\d+(\.\d+)?$" Text="*" />
    <asp:Label ID="lblTPSText" runat="server" />
    <asp:CheckBox ID="chkTPS" runat="server" onclick="chkWithTPS_onclick(this)" />
    <asp:GridView ID="grdTaxes" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" Checked="true" /><asp:Label ID="lblIdTax" runat="server" Text='<%# Eval("IdTax") %>' style="display:none" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Name %>"><ItemTemplate><asp:TextBox ID="txtName" runat="server" Text='<%# Eval("Name") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Rate %>"><ItemTemplate><asp:TextBox ID="txtRate" runat="server" Text='<%# Eval("Rate") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, TaxOverTax %>"><ItemTemplate><asp:CheckBox ID="chkTaxOverTax" runat="server" Checked='<%# Eval("TaxOverTax") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, EffectiveDateFrom %>"><ItemTemplate><asp:Label ID="lblInitialEffectiveDate" runat="server" Text='<%# Eval("InitialEffectiveDate") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:TextBox ID="txtTPSInvoiceNumber" runat="server" />
    <asp:Button ID="btnTPSInvoiceValidation" runat="server" CausesValidation="false" OnClick="btnTPSInvoiceValidation_Click" style="display:none" />
    <asp:Button ID="btnTPSNationality" runat="server" CausesValidation="false" OnClick="btnTPSNationality_Click" style="display:none" />
    <asp:GridView ID="grdTPSInvoice" runat="server" AutoGenerateColumns="false" OnRowCommand="grdTPSInvoice_RowCommand" OnRowCreated="grdTPSInvoice_RowCreated">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, TPSInvoice %>"><ItemTemplate><asp:Label ID="lblIdTPS" runat="server" Text='<%# Eval("IdTPSInvoice") %>' style="display:none" /><%# Eval("NumeroFactura") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" />
            <asp:BoundField DataField="ProveedorNombre" HeaderText="<%$ Resources:SupplyTrack, SupplierName %>" />
            <asp:BoundField DataField="ValorServicios" HeaderText="<%$ Resources:SupplyTrack, ServicesValue %>" />
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnTPSDelete" Text="<%$ Resources:SupplyTrack, DeleteTPS %>" runat="server" CommandName="deleteTPS" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:HiddenField ID="hdnTPSInvoices" runat="server" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="udpReleaseImages" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Button ID="btnReleaseImages" runat="server" CausesValidation="false" OnClick="btnReleaseImages_Click" style="display:none" />
</ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="pnlPopup" runat="server" style="display:none" />
<ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
<script type="text/javascript">
function chkWithTPS_onclick(chk) {
    if (!chk) return;
    var prefix = chk.id.substring(0, chk.id.length - 'chkTPS'.length);
    var ids = ['txtTPSInvoiceNumber', 'grdTPSInvoice'];
    for (var i = 0; i < ids.length; i++) {
        var c = document.getElementById(prefix + ids[i]);
        if (c) c.style.display = chk.checked ? '' : 'none';
    }
}
</script>
