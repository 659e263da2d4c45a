<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_DODA" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpDODA" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnPrint" Text="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" OnClientClick="OpenPrintInvoice(); return false;" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" CausesValidation="false" OnClick="ClearFilters" />
    <asp:Panel ID="Panel1" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:HiddenField ID="hdnIdDODA" runat="server" />
    <asp:HiddenField ID="hdnPostBack" runat="server" />
    <asp:HiddenField ID="hdnSelectedId" runat="server" />
    <asp:HiddenField ID="hdnAduana" runat="server" />
    <asp:HiddenField ID="hdnPatente" runat="server" />
    <asp:HiddenField ID="hdnCarrier" runat="server" />
    <asp:HiddenField ID="hdnPedimentoSelection" runat="server" />
    <asp:Label ID="lblTransactionNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransactionNumber %>" /> <asp:TextBox ID="txtTransactionNumber" runat="server" />
    <asp:LinkButton ID="aLinkEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" OnClick="aLinkEdit_Click" />
    <asp:Label ID="lblMLStatus" runat="server" />
    <asp:Label ID="lblMLStatusValue" runat="server" />
    <asp:Label ID="lblIntegrationNumber" runat="server" />
    <asp:Label ID="lblIntegrationNumberValue" runat="server" />
    <asp:LinkButton ID="aLinkDeleteIntNum" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="aLinkDeleteIntNum_Click" />
    <asp:Label ID="lblSATStatus" runat="server" />
    <asp:Label ID="lblSATStatusValue" runat="server" />
    <asp:Label ID="lblOperationType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rdbOperationType" runat="server"><asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" /></asp:RadioButtonList>
    <asp:Label ID="lblFastId" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FastIdNumber %>" /> <asp:TextBox ID="txtFastId" runat="server" />
    <asp:Label ID="lblDocumentType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentType %>" /> <asp:RadioButtonList ID="rdbDocumentType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rdbDocumentType_SelectedIndexChanged"><asp:ListItem Value="DODA" Selected="True" Text="<%$ Resources:SupplyTrack, DODA %>" /><asp:ListItem Value="PITA" Text="<%$ Resources:SupplyTrack, PITA %>" /></asp:RadioButtonList>
    <asp:Label ID="lblCarrier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtCarrier" runat="server" OnSelect="txtCarrier_Select" WebServiceType="Carrier" />
    <asp:Label ID="lblCustoms" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customs %>" /> <asp:DropDownList ID="ddlCustoms" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCustoms_SelectedIndexChanged" />
    <asp:RequiredFieldValidator ID="requiredDdlCustoms" runat="server" ControlToValidate="ddlCustoms" Text="*" />
    <asp:Label ID="FacturasSinTransportista" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoicesWithoutCarrier %>" /> <asp:CheckBox ID="chkFacturasSinTransportista" runat="server" />
    <asp:HiddenField ID="hdnFacturasSinTransportista" runat="server" />
    <asp:Label ID="lblPatentNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PatentNumber %>" /> <asp:DropDownList ID="ddlPatentNumber" runat="server" />
    <asp:RequiredFieldValidator ID="requiredDdlPatentNumber" runat="server" ControlToValidate="ddlPatentNumber" Text="*" />
    <asp:Label ID="lblCAAT" runat="server" />
    <asp:Label ID="lblCAATValue" runat="server" />
    <asp:Label ID="lblCustomsSection" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsSection %>" /> <asp:DropDownList ID="ddlCustomsSection" runat="server" />
    <asp:RequiredFieldValidator ID="requiredDdlCustomsSection" runat="server" ControlToValidate="ddlCustomsSection" Text="*" />
    <asp:Label ID="lblTransportType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportType %>" /> <asp:DropDownList ID="ddlTransportType" runat="server" />
    <asp:RequiredFieldValidator ID="requiredDdlTransportType" runat="server" ControlToValidate="ddlTransportType" Text="*" />
    <asp:Label ID="lblRFC" runat="server" />
    RFC <asp:DropDownList ID="ddlRFC" runat="server" />
    <asp:RequiredFieldValidator ID="requiredDdlRFC" runat="server" ControlToValidate="ddlRFC" Text="*" />
    <asp:Label ID="lblTransportId" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportId %>" /> <asp:TextBox ID="txtTransportId" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredtxtTransportId" runat="server" ControlToValidate="txtTransportId" Text="*" />
    <asp:Label ID="lblCartaPorteE" runat="server" />
    <asp:Button ID="btnCartaPorte" Text="<%$ Resources:SupplyTrack, Waybill %>" runat="server" OnClick="btnCartaPorte_Click" />
    <asp:Label ID="lblUniqueBadgeNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UniqueBadgeNumber %>" /> <asp:TextBox ID="txtUniqueBadgeNumber" runat="server" />
    <asp:RequiredFieldValidator ID="requiredUniqueBadgeNumber" runat="server" ControlToValidate="txtUniqueBadgeNumber" Text="*" />
    <asp:RegularExpressionValidator ID="regexUniqueBadgeNumber" runat="server" ControlToValidate="txtUniqueBadgeNumber" ValidationExpression=".*" Text="*" />
    <asp:Button ID="btnEditHeader" Text="<%$ Resources:SupplyTrack, EditHeader %>" runat="server" OnClick="btnEditHeader_Click" />
    <asp:Button ID="btnContinue" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinue_Click" />
    <dramwind:Dialog ID="dlgEditHeader" runat="server">
        <asp:Button ID="btnContinueEdit" Text="<%$ Resources:SupplyTrack, ContinueEdit %>" runat="server" OnClick="btnContinueEdit_Click" />
        <asp:Button ID="btnCancelEdit" Text="<%$ Resources:SupplyTrack, CancelEdit %>" runat="server" OnClick="btnCancelEdit_Click" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgCartaPorte" runat="server">
        <asp:UpdatePanel ID="upCartaPorte" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:HiddenField ID="hdnRegistroCartaPorte" runat="server" />
        <asp:GridView ID="grdCartaPorte" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowDeleting="grdCartaPorte_RowDeleting" OnRowCommand="grdCartaPorte_RowCommand" OnRowCancelingEdit="grdCartaPorte_RowCancelingEdit" OnRowUpdating="grdCartaPorte_RowUpdating" OnRowEditing="grdCartaPorte_RowEditing">
          <Columns>
            <asp:CommandField ShowDeleteButton="true" CausesValidation="false" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Folio %>">
              <ItemTemplate><asp:Label ID="grdlblCartaPorte" runat="server" Text='<%# Eval("Folio") %>' /></ItemTemplate>
              <FooterTemplate><asp:TextBox ID="grdtxtCartaPorte" runat="server" /> <asp:Button ID="btnAddCartaPorte" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" CausesValidation="false" OnClick="btnAddCartaPorte_Click" /></FooterTemplate>
            </asp:TemplateField>
          </Columns>
        </asp:GridView>
        <asp:Button ID="btnCloseCartaPorte" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClick="btnCloseCartaPorte_Click" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="udpCheckList" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="Panel2" runat="server" />
    <asp:Label ID="lblContainer" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Container %>" /> <asp:TextBox ID="txtContainer" runat="server" />
    <asp:CustomValidator ID="requiredTxtContainer" runat="server" Text="*" />
    <asp:Label ID="lblPedimentos" runat="server" />
    <asp:Label ID="lblInvoices" runat="server" />
    <asp:Label ID="lblSeal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Seal %>" /> <asp:TextBox ID="txtSeal" runat="server" />
    <asp:Button ID="btnAddContainer" Text="<%$ Resources:SupplyTrack, AddContainer %>" runat="server" OnClientClick="btnAddContainer_Click(); return false;" />
    <asp:HiddenField ID="hdnContainer" runat="server" />
    <span id="spnContainers"></span>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pediment %>" /> <asp:CheckBoxList ID="chlPedimentos" runat="server" AutoPostBack="true" OnSelectedIndexChanged="chlPedimentos_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoices %>" /> <asp:CheckBoxList ID="chlInvoices" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Container %>" /> <asp:CheckBoxList ID="chlContainers" runat="server" />
    <asp:UpdatePanel ID="udpButtons" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="Panel3" runat="server" />
    <asp:LinkButton ID="alinkPedimentosUSA" Text="<%$ Resources:SupplyTrack, ImpoExportFormUSA %>" runat="server" OnClick="alinkPedimentosUSA_Click" />
    <asp:LinkButton ID="aLinkNIU" runat="server" Text="NIU" OnClick="aLinkNIU_Click" />
    <asp:Panel ID="Panel4" runat="server" />
    <asp:Button ID="btnDownloadLayout" Text="<%$ Resources:SupplyTrack, DownloadLayout %>" runat="server" OnClick="btnDownloadLayout_Click" />
    <asp:Button ID="btnSave" Text="<%$ Resources:SupplyTrack, Save %>" runat="server" OnClick="btnSave_Click" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
    <asp:Button ID="btnSend" Text="<%$ Resources:SupplyTrack, Send %>" runat="server" OnClick="btnSend_Click" />
    <asp:Button ID="btnUpdateSATStatus" Text="<%$ Resources:SupplyTrack, UpdateSATStatus %>" runat="server" OnClick="btnUpdateSATStatus_Click" />
    <asp:Button ID="btnDownloadXMLRequest" Text="<%$ Resources:SupplyTrack, DownloadXMLRequest %>" runat="server" Visible="false" OnClick="btnDownloadXMLRequest_Click" />
    <asp:Button ID="btnDownloadXMLResponse" Text="<%$ Resources:SupplyTrack, DownloadXMLResponse %>" runat="server" Visible="false" OnClick="btnDownloadXMLResponse_Click" />
    <input type="button" id="btnLiberacionMercancia" value="<%$ Resources:SupplyTrack, MerchandiseRelease %>" runat="server" CausesValidation="false" OnServerClick="btnLiberacionMercancia_OnClick" />
    <dramwind:Dialog ID="dlgDeleteDoda" runat="server">
        <asp:Label ID="lblDodaPitaDelete" runat="server" />
        <asp:Button ID="btnDeleteDoda" Text="<%$ Resources:SupplyTrack, DeleteDODA %>" runat="server" OnClick="btnDeleteDoda_Click" />
        <asp:Button ID="CloseDeleteDoda" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClick="CloseDeleteDoda_Click" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgSave" runat="server">
        <asp:Button ID="btnSaveContinue" Text="<%$ Resources:SupplyTrack, SaveAndContinue %>" runat="server" OnClick="btnSaveContinue_Click" />
        <asp:Button ID="btnSaveCancel" Text="<%$ Resources:SupplyTrack, CancelSave %>" runat="server" OnClick="btnSaveCancel_Click" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgConsultStatusDoda" runat="server">
        <asp:HiddenField ID="hdnCallWSConsultaStatus" runat="server" />
        <asp:Button ID="btnAceptarConsultStatusDoda" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="btnAceptarConsultStatusDoda_Click" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgSendDODA" runat="server">
        <asp:Label ID="lblDodaPitaConfirmation" runat="server" />
        <asp:Button ID="btnConfirmSentDoda" Text="<%$ Resources:SupplyTrack, ConfirmSentDODA %>" runat="server" OnClick="btnConfirmSentDoda_Click" />
        <asp:Button ID="btnCloseDlgSendDoda" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClick="btnCloseDlgSendDoda_Click" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgConfirmarLiberarMercancia" runat="server">
        <asp:Label ID="ModulateRemesaMsg" runat="server" />
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <asp:Button ID="btnYes" Text="<%$ Resources:SupplyTrack, Yes %>" runat="server" OnClick="btnConfirmarLiberarMercanciaYes_OnClick" />
        <input type="button" id="btnNo" value="No" runat="server" CausesValidation="false" OnServerClick="btnConfirmarLiberarMercanciaNo_OnClick" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgConfirmarEliminarNumeroIntegracion" runat="server">
        <asp:Label ID="lblNumeroIntegracionDelete" runat="server" />
        <asp:Button ID="btnDeleteIntegrationNumber" Text="<%$ Resources:SupplyTrack, DeleteIntegrationNumber %>" runat="server" OnClick="btnDeleteIntegrationNumber_Click" />
        <asp:Button ID="btnCloseDeleteIntegrationNumber" Text="<%$ Resources:SupplyTrack, CloseDeleteIntegrationNumber %>" runat="server" OnClick="btnCloseDeleteIntegrationNumber_Click" />
    </dramwind:Dialog>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <input type="hidden" id="hdnFlagFill" runat="server" />
    <input type="hidden" id="hdnFlagFill2" runat="server" />
<script type="text/javascript">
function Forzar() { __doPostBack('', ''); }
function chlPedimentos_Click() { $(function () { __doPostBack('<%= chlPedimentos.UniqueID %>', ''); }); }
// the containers typed on the DODA: hdnContainer keeps them as FillDODA writes them (a table each, ';' after it), shown
// beside it; the save stores them again (SaveContainerWS: id, number, seals split by '/', origin; the new id back), then
// DeleteOrAddDetailWS takes out the DODA's typed containers but those kept (their ids)
var stContainers = { saving: 0, ids: [], then: null };
function containerTables() { var kept = document.createElement('div'); kept.innerHTML = stControl('hdnContainer').value; return kept.getElementsByTagName('table'); }
function showContainers() { stControl('spnContainers').innerHTML = stControl('hdnContainer').value.replace(/<\/table>;/g, '</table>'); }
window.addEventListener('load', showContainers);
function btnAddContainer_Click() {
    var number = stControl('txtContainer').value.trim(), seals = stControl('txtSeal').value.split('/'), rows = '';
    if (!number) return;
    for (var i = 0; i < seals.length; i++) if (seals[i].trim()) rows += '<tr><td>' + seals[i].trim() + (i < seals.length - 1 ? ' /' : '') + '</td></tr>';
    stControl('hdnContainer').value += "<table style='display:inline'><tr><td><%= GetGlobalResourceObject("SupplyTrack", "ContainerNumber") %>: " + number + "</td></tr><tr><td><%= GetGlobalResourceObject("SupplyTrack", "Seals") %>:</td></tr>" + rows
        + "<tr><td><%= GetGlobalResourceObject("SupplyTrack", "VideoPedimento") %>: </td></tr><tr><td><%= GetGlobalResourceObject("SupplyTrack", "CAAT") %>: </td></tr><tr><td><input type='hidden' name='IdContainer' value='-1'></td></tr>"
        + "<tr><td><input type='hidden' name='hdIdPartialShipment' value='-1'></td></tr><tr><td><input type='hidden' name='hdIdFacturaXPedimento' value='-1'></td></tr><tr><td><input type='hidden' name='hdOrigen' value=''></td></tr></table>;";
    stControl('txtContainer').value = stControl('txtSeal').value = '';
    showContainers();
}
function saveContainers(idDoda) {
    var tables = containerTables();
    for (var i = 0; i < tables.length; i++) {
        var rows = tables[i].rows, seals = [];
        for (var r = 2; r < rows.length - 6; r++) seals.push(rows[r].textContent.replace(/\/\s*$/, '').trim());
        stContainers.saving++;
        stPageMethod('SaveContainerWS', { param: JSON.stringify([String(idDoda), rows[0].textContent.replace(/^[^:]*:\s*/, ''), seals.join('/'), tables[i].querySelector('[name=hdOrigen]').value]) },
            function (id) { stContainers.ids.push(id); if (--stContainers.saving == 0 && stContainers.then) stContainers.then(); });
    }
}
function UpdateDetailRemesa(idDoda) {
    if (stContainers.saving > 0) { stContainers.then = function () { UpdateDetailRemesa(idDoda); }; return; }
    var kept = stContainers.ids.slice(), tables = containerTables();
    if (!kept.length) for (var i = 0; i < tables.length; i++) kept.push(tables[i].querySelector('[name=IdContainer]').value);
    stPageMethod('DeleteOrAddDetailWS', { param: JSON.stringify([String(idDoda)].concat(kept)) }, function () { });
}
function saveDODADetailRemesa(idDoda, isNew) {
    saveContainers(idDoda);
    var pedimentos = [String(idDoda)], remesas = [String(idDoda)], boxes = stControl('chlPedimentos') ? stControl('chlPedimentos').querySelectorAll('input:checked') : [];
    for (var i = 0; i < boxes.length; i++) pedimentos.push(boxes[i].value);
    var picked = stControl('hdnSelectedId').value.split(',');
    for (var i = 0; i < picked.length; i++) if (picked[i].indexOf(';') > 0) remesas.push(picked[i]);
    stPageMethod('SaveDODADetailWS', { param: JSON.stringify(pedimentos) }, function () { });
    if (remesas.length > 1) stPageMethod('SaveDODADetailRemesaWS', { param: JSON.stringify(remesas) }, function () { });
}
</script>
</asp:Content>
