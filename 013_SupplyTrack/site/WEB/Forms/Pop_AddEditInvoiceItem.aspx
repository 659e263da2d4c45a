<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddEditInvoiceItem" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.WEB.Controls" Assembly="SupplyTrack" %>
<%-- Pop_AddEditInvoiceItem (module 10): adds or edits an item (part) of an invoice (IdInvoice). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="smButtons" runat="server" />
    <asp:Image ID="imgHazmatAlert" runat="server" />
    <asp:Label ID="lblHazmat" runat="server" />
    <asp:UpdatePanel ID="UpdatePanelLblMessage" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:HiddenField ID="hdnIdInvoice" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnIdLocationSupplier" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnIdLocationCustomer" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnIdCustomer" runat="server" />
    <asp:HiddenField ID="hdnIdTipoMaterial" runat="server" />
    <asp:HiddenField ID="hdnIdInvoiceDetail" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnAuto" runat="server" />
    <asp:HiddenField ID="hdnSerialNumberRequired" runat="server" />
    <asp:HiddenField ID="hdnPostBack" runat="server" />
    <asp:HiddenField ID="hdnBrowser" runat="server" />
    <asp:HiddenField ID="hdnBrowserVersion" runat="server" />
    <asp:HiddenField ID="hdnMiscelaneous" runat="server" />
    <asp:HiddenField ID="hdnCOO" runat="server" />
    <asp:HiddenField ID="hdnPckg" runat="server" />
    <asp:HiddenField ID="hdnCMU" runat="server" />
    <asp:HiddenField ID="hdnPMU" runat="server" />
    <asp:HiddenField ID="hdnUMT" runat="server" />
    <asp:HiddenField ID="hdnInvoiceCreatedManually" runat="server" />
    <asp:TextBox ID="txtItem" runat="server" />
    <asp:RegularExpressionValidator ID="revItem" runat="server" ControlToValidate="txtItem" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModelSupplier %>" /> <asp:TextBox ID="txtPartModelSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReferenceNumber %>" /> <asp:TextBox ID="txtReferenceNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModel %>" /> <asp:TextBox ID="txtPartModel" runat="server" onchange="ValidatePartModel()" />
    <asp:HiddenField ID="hdnIdPartModel" runat="server" Value="-1" />
    <div id="lblItemCategory" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ItemCategory %>" /> <asp:DropDownList ID="ddlItemCategory" runat="server" />
    <asp:HiddenField ID="hdnItemCategory" runat="server" Value="-1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModelDescriptionCaption %>" /> <asp:TextBox ID="txtPartModelDescription" runat="server" />
    <asp:HiddenField ID="hdnPartModelDescription" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModelDescriptionInEnglish %>" /> <asp:TextBox ID="txtPartModelDescriptionEN" runat="server" />
    <asp:HiddenField ID="hdnPartModelDescriptionEN" runat="server" />
    CMU <asp:DropDownList ID="ddlCMU" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCMU_SelectedIndexChanged" />
    <asp:Label ID="lblCMU" runat="server" />
    <asp:HiddenField ID="hdnIdCMU" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CMUQuantity %>" /> <asp:TextBox ID="txtCMUQuantity" runat="server" />
    <asp:RegularExpressionValidator ID="revCMUQuantity" runat="server" ControlToValidate="txtCMUQuantity" ValidationExpression=".*" Text="*" />
    PMU <asp:DropDownList ID="ddlPMU" runat="server" />
    <asp:Label ID="lblPMU" runat="server" />
    <asp:HiddenField ID="hdnIdPMU" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PMUQuantity %>" /> <asp:TextBox ID="txtPMUQuantity" runat="server" />
    <asp:RegularExpressionValidator ID="revPMUQuantity" runat="server" ControlToValidate="txtPMUQuantity" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitaryPrice %>" /> <asp:TextBox ID="txtUnitaryPrice" runat="server" />
    <asp:RegularExpressionValidator ID="revUnitaryPrice" runat="server" ControlToValidate="txtUnitaryPrice" ValidationExpression=".*" Text="*" />
    PIN <asp:TextBox ID="txtPIN" runat="server" Visible="false" />
    <table><tr><td id="ValueAddOrRate" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Rate %>" /> <asp:RadioButtonList ID="rbl_Rate" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbl_Rate_OnSelectedIndexChanged"><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, Rate %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, ValueAdded %>" /></asp:RadioButtonList>
    <asp:HiddenField ID="hddValueAddOrRate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Rate %>" /> <asp:TextBox ID="txtRate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValueAdded %>" /> <asp:TextBox ID="txtValueAdded" runat="server" />
    <asp:RegularExpressionValidator ID="rexpValueAdded" runat="server" ControlToValidate="txtValueAdded" ValidationExpression=".*" Text="*" />
    <asp:RegularExpressionValidator ID="rexpRate" runat="server" ControlToValidate="txtRate" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Notes %>" /> <asp:TextBox ID="txtNotas" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, HTSCode %>" /> <asp:TextBox ID="txtHtscode" runat="server" AutoPostBack="true" OnTextChanged="txtHtscode_TextChanged" />
    <asp:HiddenField ID="hdnIdFraction" runat="server" Value="-1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QuantityUMT %>" /> <asp:TextBox ID="txtCantidadUMT" runat="server" />
    <asp:HiddenField ID="hdnUMTObligatorio" runat="server" />
    UMT <asp:DropDownList ID="cmbUMT" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbUMT_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Brand %>" /> <asp:TextBox ID="txtBrand" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Title %>" /> <asp:TextBox ID="txtTitle" runat="server" Visible="false" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:DropDownList ID="ddlState" runat="server" DataTextField="Name" DataValueField="IdCatalog" Visible="false" />
    <obougrid:Grid ID="grdReleases" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Model %>" /> <asp:TextBox ID="txtModel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Submodel %>" /> <asp:TextBox ID="txtSubmodel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bundles %>" /> <asp:TextBox ID="txtBundles" runat="server" />
    <asp:RegularExpressionValidator ID="revTxtBundles" runat="server" ControlToValidate="txtBundles" ValidationExpression=".*" Text="*" />
    <table><tr><td id="tdrblshowweight" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShowWeight %>" /> <asp:RadioButtonList ID="rblShowWeight" runat="server"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, NetWeight %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, PercentWeight %>" /></asp:RadioButtonList>
    <asp:HiddenField ID="hdnShowWeight" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Weight %>" /> <asp:TextBox ID="txtWeight" runat="server" />
    <asp:RegularExpressionValidator ID="revTxtWeight" runat="server" ControlToValidate="txtWeight" ValidationExpression=".*" Text="*" />
    <table><tr id="TrNetWeight" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NetWeight %>" /> <asp:TextBox ID="txtNetWeight" runat="server" />
    <asp:RegularExpressionValidator ID="revTxtNetWeight" runat="server" ControlToValidate="txtNetWeight" ValidationExpression=".*" Text="*" />
    <table><tr id="TrPercentWeight" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PackagePercentWeight %>" /> <asp:TextBox ID="txtPackagePercentWeight" runat="server" />
    <asp:RegularExpressionValidator ID="revTxtPackagePercentWeight" runat="server" ControlToValidate="txtPackagePercentWeight" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CountryOrigin %>" /> <asp:DropDownList ID="ddlCOO" runat="server" />
    <asp:Label ID="lblCOO" runat="server" />
    <asp:HiddenField ID="hdnIdCOO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Package %>" /> <st:PostedValueDropDownList ID="ddlPackage" runat="server" />
    <div id="lblSerialNumbersTittle" runat="server"></div>
    <table id="tblServices" runat="server"><tr><td></td></tr></table>
    <asp:UpdatePanel ID="UpdatePanelTxtSeries" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumber %>" /> <asp:TextBox ID="TxtSeries" runat="server" />
    <asp:Button ID="ButtonAddSerie" Text="<%$ Resources:SupplyTrack, AddSerialNumber %>" runat="server" OnClick="ButtonAddSerie_Click" CausesValidation="false" />
    <asp:Button ID="ButtonDeleteAllSerie" Text="<%$ Resources:SupplyTrack, DeleteAllSerialNumbers %>" runat="server" OnClick="ButtonDeleteAllSerie_Click" CausesValidation="false" />
    <asp:Label ID="Label1" runat="server" />
    <asp:UpdatePanel ID="UpdatePaneGrdSerialNumbers" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdSerialNumbers" runat="server" AutoGenerateColumns="false" OnDeleteCommand="grdSerialNumbers_delete">
      <Columns>
        <obougrid:Column DataField="IdSerialNumber" Visible="false"></obougrid:Column>
        <obougrid:Column DataField="SerialNumber" HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>"></obougrid:Column>
        <obougrid:Column DataField="TagNumber" HeaderText="<%$ Resources:SupplyTrack, NumeroTAG %>"><TemplateSettings TemplateId="ReadOnlyMode" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="ReadOnlyMode" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="Delete" runat="server" />
    <obougrid:GridTemplate ID="addSerialNumbersTemplate" runat="server" />
    <obougrid:GridTemplate ID="saveSerialNumbersTemplate" runat="server" />
    <asp:HiddenField ID="hdnCurrentSerialNumbersLst" runat="server" />
    <asp:HiddenField ID="hdnDeletedOriginalSerialNumbersLst" runat="server" />
    <obougrid:Grid ID="grdTaxes" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdTaxes_update" OnDeleteCommand="grdTaxes_delete" ClientSideEvents-OnClientCallbackError="grdTaxes_OnCallbackError">
      <Columns>
        <obougrid:Column DataField=""></obougrid:Column>
        <obougrid:Column DataField="IdTax" Visible="false"></obougrid:Column>
        <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>"></obougrid:Column>
        <obougrid:Column DataField="Rate" HeaderText="<%$ Resources:SupplyTrack, Rate %>"></obougrid:Column>
        <obougrid:Column DataField="TaxOverTax" HeaderText="<%$ Resources:SupplyTrack, TaxOverTax %>"></obougrid:Column>
        <obougrid:Column DataField="InitialEffectiveDate" Visible="false" DataFormatString="{0:d}"></obougrid:Column>
      </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="addTemplate" runat="server" />
    <obougrid:GridTemplate ID="SelectTax" runat="server" />
    <obougrid:GridTemplate ID="EditTaxOverTaxNormalView" runat="server" />
    <obougrid:GridTemplate ID="EditTaxOverTaxEditView" runat="server" />
    <obougrid:GridTemplate ID="editBtnTemplate" runat="server" />
    <obougrid:GridTemplate ID="updateBtnTemplate" runat="server" />
    <asp:HiddenField ID="hdnCurrentTaxesLst" runat="server" />
    <asp:HiddenField ID="hdnNewTaxesLst" runat="server" />
    <asp:HiddenField ID="hdnUpdateTaxesLst" runat="server" />
    <asp:HiddenField ID="hdnDeleteOriginalTaxesLst" runat="server" />
    <div id="lblAccessories" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Accessories %>" /> <asp:TextBox ID="txtAccessories" runat="server" />
    <asp:UpdatePanel ID="udpButtons" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnValidatePartServer" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidatePartOnServer %>" runat="server" style="display:none" OnClick="btnValidatePartServer_Click" />
    <asp:Button ID="btnValidateModelServer" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateModelOnServer %>" runat="server" style="display:none" OnClick="btnValidateModelServer_Click" />
    <asp:HiddenField ID="hdnNewSerialNumbersLst" runat="server" />
    <input type="button" id="btnAddPartModel" value="<%= GetGlobalResourceObject("SupplyTrack", "AddPartModel") %>" onclick="AddPartModel()" />
<script type="text/javascript">
function ValidatePart(idPart) {
    stPageMethod('validatePart', { txtPartModel: stControl('txtPartModel').value, idPart: idPart, idSupplier: stControl('hdnIdSupplier').value, idTipoMaterial: stControl('hdnIdTipoMaterial').value || -1 },
        function (part) { stShowItem(part, 'NumeroParteCompania', 'DescParte'); FillPartModel(part); });
}
function ValidateModel(idModel) {
    stPageMethod('validateModel', { txtPartModel: stControl('txtPartModel').value, idModel: idModel, idCustomer: stControl('hdnIdCustomer').value || -1, idTipoMaterial: stControl('hdnIdTipoMaterial').value || -1 },
        function (model) { stShowItem(model, 'NumeroParteCompania', 'DescParte'); FillPartModel(model); });
}
function ValidatePartModel() { if (/[?&]Sale=/i.test(location.search)) ValidateModel(-1); else ValidatePart(-1); }
// the part (or model) found fills the fields the line is stored with
function FillPartModel(item) {
    if (!item || item.IdParte <= 0) return;
    stControl('hdnIdPartModel').value = item.IdParte;
    stControl('txtPartModelDescriptionEN').value = item.DescParteIngles || '';
    stControl('txtHtscode').value = item.Fraccion || '';
    stControl('hdnIdFraction').value = item.IdFraccion;
    var units = { ddlCMU: item.IdUMC, ddlPMU: item.IdUMP > 0 ? item.IdUMP : item.IdUMC, cmbUMT: item.IdUMT };
    for (var id in units) if (stControl(id).querySelector('option[value="' + units[id] + '"]')) stControl(id).value = units[id];
}
// the line typed and the taxes listed go to the taxes grid's update command ("AddDetail"), as Obout's grid sends them
function AddPartModel() {
    var taxes = [], rows = document.querySelectorAll('table[id$="grdTaxes"] tr[data-record]');
    for (var i = 0; i < rows.length; i++) {
        var r = new URLSearchParams(rows[i].getAttribute('data-record'));
        taxes.push({ IdTax: r.get('IdTax'), Name: r.get('Name'), Rate: r.get('Rate'), TaxOverTax: r.get('TaxOverTax'), InitialEffectiveDate: r.get('InitialEffectiveDate') });
    }
    var form = document.forms[0];
    form.elements['<%= grdTaxes.UniqueID %>'].value = 'update|ItemType=AddDetail&Taxes=' + encodeURIComponent(JSON.stringify(taxes));
    form.submit();
}
// the grid's answer: the line stored refreshes the opener's invoice lines (its grid's rebind) and closes the popup; a tax
// edited or deleted keeps the lists it hands back
function grdTaxes_OnCallbackError(message, command) {
    if (message == 'AddDetail') {
        var opener = window.opener.document.forms[0], grid = opener.querySelector('input[name$="grdPurchaseInvoiceItems"]');
        if (grid) { grid.value = 'rebind|'; opener.submit(); window.close(); } else stRefreshOpener();
    } else if (message == 'CloseAndPostBack') {
        window.opener.document.getElementById(location.search.match(/[?&]controlClientId=([^&]*)/i)[1]).click();
        window.close();
    } else if (/^grdTaxes_(update|delete)&=/.test(message)) {
        // the taxes the command hands back (new, updated, current and deleted ones), which the line's save reads
        var lists = JSON.parse(message.substring(message.indexOf('&=') + 2)), ids = ['hdnNewTaxesLst', 'hdnUpdateTaxesLst', 'hdnCurrentTaxesLst', 'hdnDeleteOriginalTaxesLst'];
        for (var i = 0; i < lists.length; i++) stControl(ids[i]).value = lists[i];
    } else alert(message);
}
// the weight mode picked (rblShowWeight: 1 the net weight is the weight less the package percent, 0 it is typed) goes in
// hdnShowWeight, which the line's save reads; the net weight box opens for the mode that types it
function SyncShowWeight() {
    var r = document.querySelector('input[name$="rblShowWeight"]:checked');
    stControl('hdnShowWeight').value = r ? r.value : '';
    if (!document.querySelector('input[name$="rblShowWeight"][disabled]')) stControl('txtNetWeight').disabled = !r || r.value == '1';
}
document.addEventListener('DOMContentLoaded', SyncShowWeight);
document.addEventListener('change', function (e) { if (/rblShowWeight/.test(e.target.name || '')) SyncShowWeight(); });
function BloquearModulado() {
    var fields = document.querySelectorAll('input[type="text"], select, textarea');
    for (var i = 0; i < fields.length; i++) if (fields[i].disabled) fields[i].style.backgroundColor = '#eee';
}
</script>
</asp:Content>
