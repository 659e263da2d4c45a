<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_TPSInvoiceDetail" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdnIdInvoice" runat="server" Value="0" />
    <asp:HiddenField ID="hdnIdLocationSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdLocationCustomer" runat="server" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdCustomer" runat="server" />
    <asp:HiddenField ID="hdnInvoiceDate" runat="server" />
    <asp:HiddenField ID="HiddenFieldTPSID" runat="server" />
    <asp:HiddenField ID="HiddenFieldCerrar" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Item %>" /> <asp:TextBox ID="txtItem" runat="server" />
    <asp:RegularExpressionValidator ID="revItem" runat="server" ControlToValidate="txtItem" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtQuantity" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidatorQuantity" runat="server" ControlToValidate="txtQuantity" Text="*" />
    <asp:RegularExpressionValidator ID="revQuantity" runat="server" ControlToValidate="txtQuantity" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ServiceNumber %>" /> <asp:TextBox ID="txtServiceNumber" runat="server" onchange="ValidateService(-1)" /><input type="button" value="..." onclick="OpenWindowSearchService()" />
    <asp:HiddenField ID="hdnIdService" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitPrice %>" /> <asp:TextBox ID="txtUnitPrice" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidatorUnitPrice" runat="server" ControlToValidate="txtUnitPrice" Text="*" />
    <asp:RegularExpressionValidator ID="revUnitaryPrice" runat="server" ControlToValidate="txtUnitPrice" ValidationExpression=".*" Text="*" />
    <asp:HiddenField ID="hdnIdAnnex" runat="server" Value="0" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, National %>" /> <input type="radio" id="rdbNational" name="Origin" runat="server" checked="true" onclick="SelectAnnex()" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, International %>" /> <input type="radio" id="rdbInternational" name="Origin" runat="server" onclick="SelectAnnex()" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Own %>" /> <input type="radio" id="rdbOwn" name="Owner" runat="server" checked="true" onclick="SelectAnnex()" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Third %>" /> <input type="radio" id="rdbThird" name="Owner" runat="server" onclick="SelectAnnex()" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comments %>" /> <asp:TextBox ID="txtComments" runat="server" />
    <asp:Label ID="lblInfoAnnexDescription" runat="server" />
    <asp:Label ID="lblInfoServiceDescripcion" runat="server" />
    <div id="divContract" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Contract %>" /> <asp:TextBox ID="txtAddContract" runat="server" /><input type="button" value="..." onclick="OpenWindowSearchContract()" />
    <asp:HiddenField ID="hdnAddIdContract" runat="server" Value="0" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Buyer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <obougrid:Grid ID="grdTaxes" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdTaxes_update">
      <Columns>
        <obougrid:Column DataField="IdTax" Visible="false" />
        <obougrid:Column DataField="" HeaderText="<%$ Resources:SupplyTrack, Select %>"><TemplateSettings TemplateId="SelectTax" /></obougrid:Column>
        <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Tax %>" />
        <obougrid:Column DataField="Rate" HeaderText="<%$ Resources:SupplyTrack, TaxRate %>"><TemplateSettings TemplateId="RateNormalView" /></obougrid:Column>
        <obougrid:Column DataField="TaxOverTax" HeaderText="<%$ Resources:SupplyTrack, TaxOverTax %>"><TemplateSettings TemplateId="TaxOverTaxNormalView" /></obougrid:Column>
        <obougrid:Column DataField="Rounding" Visible="false" />
        <obougrid:Column DataField="InitialEffectiveDate" Visible="false" />
        <obougrid:Column DataField="FinalEffectiveDate" Visible="false" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="SelectTax" runat="server"><Template><asp:CheckBox ID="chkSelectTax" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="RateNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="TaxOverTaxNormalView" runat="server"><Template><%# GetGlobalResourceObject("SupplyTrack", Container.Value == "True" ? "Yes" : "No") %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Button ID="ButtonAdd" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="ButtonAdd_Click" />
    <asp:UpdatePanel ID="udpAuxiliar" runat="server"><ContentTemplate>
    <asp:Button ID="btnValidateService" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValidateService_Click" CausesValidation="false" />
    <asp:Button ID="btnContract" Text="<%$ Resources:SupplyTrack, Contract %>" runat="server" OnClick="btnContract_Click" />
    </ContentTemplate></asp:UpdatePanel>
<script type="text/javascript">
// the service typed or picked (Pop_SearchServices) and its annex of the origin and owner ticked (P/T own or third, N/I
// national or international); a contract picked (Pop_SearchContract); the line added closes the popup and refreshes the
// opener's details
var annexes = [];
function ValidateService(idService) {
    stPageMethod('validateService', { txtService: stControl('txtServiceNumber').value, idService: idService }, function (s) {
        stControl('hdnIdService').value = s ? s.IdCatalog : '';
        stControl('lblInfoServiceDescripcion').innerHTML = s ? s.Name : '';
        if (s) stControl('txtServiceNumber').value = s.ServiceNumber;
        annexes = [];
        if (s) stPageMethod('getAnnexes', { annexType: s.AnnexType }, function (a) { annexes = a || []; SelectAnnex(); }); else SelectAnnex();
    });
}
function SelectAnnex() {
    var c = (stControl('rdbThird').checked ? 'T' : 'P') + (stControl('rdbInternational').checked ? 'I' : 'N'), a = null;
    for (var i = 0; i < annexes.length; i++) if (annexes[i].Clasificacion == c) a = annexes[i];
    stControl('hdnIdAnnex').value = a ? a.IdCatalog : 0;
    stControl('lblInfoAnnexDescription').innerHTML = a ? a.Description : '';
}
function ValidateContract(idContract) { stControl('hdnAddIdContract').value = idContract; }
// a tax edited in the grid and saved goes to its update command as an "Update" (ItemType), which lists the taxes again
var grdTaxesSave = obGridSave;
obGridSave = function (id, field) {
    var e = document.getElementById(id + '_edit'), r = new URLSearchParams(e.getAttribute('data-record'));
    r.set('ItemType', 'Update');
    e.setAttribute('data-record', r.toString());
    return grdTaxesSave(id, field);
};
if (stControl('HiddenFieldCerrar').value == 'True') {
    if (window.opener && !window.opener.closed && window.opener.stControl('ButtonRefreshDetails')) window.opener.stControl('ButtonRefreshDetails').click();
    window.close();
}
</script>
</asp:Content>
