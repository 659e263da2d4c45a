<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ServiceDetailBLDetail" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchBL" Src="~/WEB/UserControls/SupplyTrackSearchBL.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:HiddenField ID="hdnIdInvoice" runat="server" />
    <asp:HiddenField ID="hdnIdLocationSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdLocationCustomer" runat="server" />
    <asp:TextBox ID="txtItem" runat="server" />
    <asp:RegularExpressionValidator ID="revItem" runat="server" ControlToValidate="txtItem" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtQuantity" runat="server" />
    <asp:RegularExpressionValidator ID="revQuantity" runat="server" ControlToValidate="txtQuantity" ValidationExpression=".*" Text="*" />
    <asp:UpdatePanel ID="udpBL" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="hdnIdDocumentoTransporte" runat="server" />
    BL <uc:SupplyTrackSearchBL ID="ssBL" runat="server" OnCleared="ssBL_Cleared" OnValidated="ssBL_Validated" />
    <asp:Image ID="imgDocumentRelatedToAnotherInvoice" runat="server" />
    <asp:CompareValidator ID="cvBL" runat="server" ControlToValidate="txtItem" Operator="DataTypeCheck" Type="Integer" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitPrice %>" /> <asp:TextBox ID="txtUnitPrice" runat="server" />
    <asp:RegularExpressionValidator ID="revUnitaryPrice" runat="server" ControlToValidate="txtUnitPrice" ValidationExpression=".*" Text="*" />
    <asp:UpdatePanel ID="udpService" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <select id="Services" runat="server"></select>
    <asp:HiddenField ID="hdnIdSurcharge" runat="server" />
    <asp:HiddenField ID="hdnIdService" runat="server" />
    <asp:HiddenField ID="hdnIdAnnex" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="ddlCurrency" runat="server" />
    <asp:CompareValidator ID="cvCurrency" runat="server" ControlToValidate="ddlCurrency" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyConversion %>" /> <asp:TextBox ID="txtCurrencyConversion" runat="server" />
    <asp:RequiredFieldValidator ID="rfvCurrencyConversion" runat="server" ControlToValidate="txtCurrencyConversion" Text="*" />
    <asp:RegularExpressionValidator ID="revCurrencyConversion" runat="server" ControlToValidate="txtCurrencyConversion" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeRate %>" /> <asp:TextBox ID="txtExchangeRate" runat="server" />
    <asp:RequiredFieldValidator ID="rfvExchangeRate" runat="server" ControlToValidate="txtExchangeRate" Text="*" />
    <asp:RegularExpressionValidator ID="revExchangeRate" runat="server" ControlToValidate="txtExchangeRate" ValidationExpression=".*" Text="*" />
    <obougrid:Grid ID="grdTaxes" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdTaxes_update" ClientSideEvents-OnClientCallbackError="grdTaxes_OnCallbackError">
      <Columns>
        <obougrid:Column DataField="IdTax" HeaderText="<%$ Resources:SupplyTrack, Select %>"><TemplateSettings TemplateId="SelectTax" /></obougrid:Column>
        <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
        <obougrid:Column DataField="Rate" HeaderText="<%$ Resources:SupplyTrack, Rate %>" />
        <obougrid:Column DataField="TaxOverTax" HeaderText="<%$ Resources:SupplyTrack, TaxOverTax %>" />
        <obougrid:Column DataField="InitialEffectiveDate" HeaderText="<%$ Resources:SupplyTrack, InitialEffectiveDate %>" DataFormatString="{0:d}" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="SelectTax" runat="server"><Template><input type="checkbox" class="selTax" checked="checked" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="NameNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="RateNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="TaxOverTaxNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comments %>" /> <asp:TextBox ID="txtComments" runat="server" />
    <input type="button" runat="server" value="<%$ Resources:SupplyTrack, Add %>" onclick="return grdTaxes_command('Add');" />
    <input type="button" runat="server" value="<%$ Resources:SupplyTrack, AddAndClose %>" onclick="return grdTaxes_command('AddAndClose');" />
<script type="text/javascript">
// the taxes grid does the page's work through its update command (grdTaxes_update): "Update" lists the taxes of the
// invoice's locations, "Add" / "AddAndClose" store the line with the taxes ticked ("IdTax|Name|Rate|TaxOverTax|Date|" each);
// its answer, "window.close()" or "refreshWindow" or a message, comes back as the callback's error
function grdTaxes_command(command) {
    var taxes = '';
    document.querySelectorAll('#<%= grdTaxes.ClientID %> input.selTax:checked').forEach(function (b) {
        var r = new URLSearchParams(b.closest('tr').getAttribute('data-record'));
        taxes += r.get('IdTax') + '|' + r.get('Name') + '|' + r.get('Rate') + '|' + r.get('TaxOverTax') + '|' + r.get('InitialEffectiveDate') + '|';
    });
    __theFormPostData = ''; __theFormPostCollection = []; WebForm_InitCallback();   // the fields as typed now
    return obGridCall('<%= grdTaxes.ClientID %>', '<%= grdTaxes.UniqueID %>', 'update|ItemType=' + command + '&Taxes=' + encodeURIComponent(taxes));
}
function grdTaxes_OnCallbackError(message) {
    if (message == 'window.close()') { try { window.opener.Update(); } catch (ex) { } window.close(); }
    else if (message == 'refreshWindow') { try { window.opener.Update(); } catch (ex) { } location.href = location.href; }
    else alert(message);
}
// a BL's surcharge picked (getAnnex): its id, service, annex and amount
document.getElementById('<%= Services.ClientID %>').onchange = function () {
    PageMethods.getAnnex(parseInt(this.value, 10), function (c) {
        document.getElementById('<%= hdnIdSurcharge.ClientID %>').value = c.IdCargoExtraDocumento;
        document.getElementById('<%= hdnIdService.ClientID %>').value = c.IdServicio;
        document.getElementById('<%= hdnIdAnnex.ClientID %>').value = c.IdAnexo;
        document.getElementById('<%= txtUnitPrice.ClientID %>').value = c.Monto;
    }, function (e) { alert(e.get_message()); });
};
window.addEventListener('load', function () { grdTaxes_command('Update'); });
</script>
</asp:Content>
