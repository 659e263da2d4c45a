<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/WEB/Masters/MasterDefaultDashboard.master" Inherits="SupplyTrack.WEB.Forms.Pag_Dashboard" %>
<%@ Register TagPrefix="uc" TagName="MenuDashboard" Src="~/WEB/UserControls/MenuDashboard.ascx" %>
<%@ Register TagPrefix="uc" TagName="FiltrosDashboard" Src="~/WEB/UserControls/FiltrosDashboard.ascx" %>
<%@ Register TagPrefix="uc" TagName="DashboardMessagesControl" Src="~/WEB/UserControls/DashboardMessagesControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="DashboardMap" Src="~/WEB/UserControls/DashboardMap.ascx" %>
<%@ Register TagPrefix="uc" TagName="DashboardResultadoTrafico" Src="~/WEB/UserControls/DashboardResultadoTrafico.ascx" %>
<%@ Register TagPrefix="uc" TagName="Autocomplete_Recipients" Src="~/WEB/UserControls/Autocomplete_Recipients.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_Dashboard (module 02): the traffic dashboard (right 1787): the shipments the filters find (FiltrosDashboard's
     IdsShipmentTrafico, raised by its search: FiltrosDashboard_SearchShipment) as a list of DashboardResultadoTrafico
     cards (one repeater item a shipment id, stIdShipmentTrafico), on the map, or their messages (Chat); the view is the
     user's ConfigurationDashboard. The urgent-shipment dialog takes a comment, a subject and the recipients. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
    <script type="text/javascript">function Sizeauto() { } function responsive() { }</script>
    <uc:MenuDashboard ID="IdMenuDashboard" runat="server" />
    <asp:HiddenField ID="hdnConf" runat="server" />
    <asp:HiddenField ID="hdnLastSearch" runat="server" />
    <asp:HiddenField ID="hdnSerach" runat="server" />
    <asp:HiddenField ID="hdnSearchPostback" runat="server" />
    <uc:FiltrosDashboard ID="IdFiltrosDashboard" runat="server" />
    <asp:Button ID="btnSearchShipment" runat="server" Text="OK" OnClick="FiltrosDashboard_SearchShipment" />
    <table><tr>
        <td id="tdDashboardResultadoTrafico" runat="server">
            <asp:UpdatePanel ID="updRepeater" runat="server" UpdateMode="Conditional"><ContentTemplate>
                <div id="divrptDashboardResultadoTrafico" runat="server">
                    <asp:Label ID="lblDashboardOrder" runat="server" />
                    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SortResultsBy %>" /> <asp:DropDownList ID="ddlOrdenResultados" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlOrdenResultados_OnSelectedIndexChanged">
                        <asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Ascendant %>" />
                        <asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Descendent %>" />
                    </asp:DropDownList>
                    <asp:Repeater ID="rptDashboardResultadoTrafico" runat="server" OnItemDataBound="rptDashboardResultadoTrafico_ItemDataBound" OnItemCommand="rptDashboardTrafico_ItemCommand">
                        <ItemTemplate>
                            <uc:DashboardResultadoTrafico ID="IdDashboardResultadoTrafico" runat="server" />
                            <asp:Button ID="btnCambioCompania" runat="server" Text="&gt;" CommandName="CambioCompania" />
                        </ItemTemplate>
                    </asp:Repeater>
                    <asp:HiddenField ID="hdnResultados" runat="server" />
                    <asp:HiddenField ID="hdnResultadosTotal" runat="server" />
                    <asp:Button ID="btnShowMore" runat="server" Text="+" OnClick="btnShowMore_OnClick" />
                </div>
            </ContentTemplate></asp:UpdatePanel>
            <asp:UpdateProgress ID="upsRepeater" runat="server" AssociatedUpdatePanelID="updRepeater"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
        </td>
        <td id="tdchat" runat="server"><uc:DashboardMessagesControl ID="Chat" runat="server" /></td>
        <td id="tddashboard" runat="server"><uc:DashboardMap ID="DashboardMap" runat="server" /></td>
    </tr></table>
    <dramwind:Dialog ID="dlgTraficoUrgente" runat="server">
        <asp:Label ID="lblComentarioUrgente" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UrgentComment %>" /> <asp:TextBox ID="txtCommentUrgent" runat="server" TextMode="MultiLine" />
        <asp:RequiredFieldValidator ID="RequiredCommentUrgent" runat="server" ControlToValidate="txtCommentUrgent" ValidationGroup="Urgent" Text="*" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Notification %>" /> <asp:CheckBox ID="chkNotificacion" runat="server" />
        <asp:Label ID="lblAsunto" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Subject %>" /> <asp:TextBox ID="txtAsunto" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredSubjectUrgent" runat="server" ControlToValidate="txtAsunto" ValidationGroup="Urgent" Text="*" />
        <asp:Label ID="lblDestintario" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Recipient %>" /> <uc:Autocomplete_Recipients ID="RecipientsDash" runat="server" />
        <asp:TextBox ID="TextRecipients" runat="server" style="display: none" />
        <asp:CompareValidator ID="ValidatorRecipients" runat="server" ControlToValidate="TextRecipients" Operator="DataTypeCheck" Type="String" ValidationGroup="Urgent" Text="*" />
        <asp:Button ID="btnAceptar" runat="server" Text="OK" ValidationGroup="Urgent" OnClientClick="return MarcarUrgente();" />
        <asp:Button ID="btnCancelar" runat="server" Text="X" CausesValidation="false" OnClientClick="dlgTraficoUrgente.Close(); return false;" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgFacturas" runat="server" />
    <dramwind:Dialog ID="dlgOrders" runat="server" />
    <dramwind:Dialog ID="dlgOrdenCarga" runat="server" />
    <dramwind:Dialog ID="dlgUbicacion" runat="server" />
    <dramwind:Dialog ID="dlgEventos" runat="server" />
    <dramwind:Dialog ID="dlgPedimentos" runat="server" />
    <dramwind:Dialog ID="dlgEquipos" runat="server" />
    <asp:HiddenField ID="hdnIsUrgentforugt" runat="server" />
    <asp:HiddenField ID="hdnIdShipmentforUrgent" runat="server" />
    <asp:HiddenField ID="hdnSendNotification" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgressDashboard" runat="server" TargetControlID="pnlPopup" />
<script type="text/javascript">
function dashboardDialog(dialogId, method, args) {
    var request = new XMLHttpRequest();
    request.open('POST', 'Pag_Dashboard.aspx/' + method, true);
    request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
    request.onload = function () {
        var data = JSON.parse(JSON.parse(request.responseText).d), html = '<table>';
        for (var i = 0; i < data.rows.length; i++) html += '<tr><td>' + data.rows[i].cell.join('</td><td>') + '</td></tr>';
        document.querySelector('[id$="' + dialogId + '"] .dtWindowContent').innerHTML = html + '</table>';
        window[dialogId].Open();
    };
    request.send(JSON.stringify(args));
}
function AbrirDlgFacturas(idShipment) { dashboardDialog('dlgFacturas', 'GetInvoicesByIdShipment', { idShipment: idShipment }); }
function AbrirDlgOrders(idShipment, operationType) { dashboardDialog('dlgOrders', 'GetOrdersByIdShipment', { idShipment: idShipment }); }
function AbrirDlgCargoOrder(idShipment) { dashboardDialog('dlgOrdenCarga', 'GetCargoOrdersByIdShipment', { idShipment: idShipment }); }
function AbrirDlgEventos(idShipment) { dashboardDialog('dlgEventos', 'GetEventsByIdShipment', { idShipment: idShipment }); }
function AbrirDlgPedimentos(idShipment) { dashboardDialog('dlgPedimentos', 'GetPedimentosByIdShipment', { idShipment: idShipment }); }
function AbrirDlgEquipos(idShipment, tramo) { dashboardDialog('dlgEquipos', 'GetEquiposByIdShipment', { idshipment: idShipment, Tramo: tramo }); }
function AbrirDlgUrgente(idShipment, isUrgent, button, sendNotification) {
    document.querySelector('[id$="hdnIdShipmentforUrgent"]').value = idShipment;
    document.querySelector('[id$="hdnIsUrgentforugt"]').value = isUrgent;
    document.querySelector('[id$="hdnSendNotification"]').value = sendNotification;
    dlgTraficoUrgente.Open();
}
// the urgent dialog's OK: the shipment marked urgent (or no longer) with the comment, subject and recipients through the
// service the page names (URLWSMarcarUrgente); then the shipments are searched again, showing their new state
function MarcarUrgente() {
    if (!Page_ClientValidate('Urgent')) return false;
    var field = function (id) { return document.querySelector('[id$="' + id + '"]'); };
    var request = new XMLHttpRequest();
    request.open('POST', '<%= URLWSMarcarUrgente %>', true);
    request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
    request.onload = function () { dlgTraficoUrgente.Close(); field('btnSearchShipment').click(); };
    request.send(JSON.stringify({ idShipmentTrafico: field('hdnIdShipmentforUrgent').value, IsUrgent: field('hdnIsUrgentforugt').value == '1',
        SendNotification: field('chkNotificacion').checked, CommentUrgent: field('txtCommentUrgent').value, recipients: field('RecipientsDash_hdnRecipientsID').value,
        subject: field('txtAsunto').value, NotificationBefore: field('hdnSendNotification').value == '1' }));
    return false;
}
// the recipients box, disabled when the dialog is set up, is open while the notice is asked for
$('[id$="chkNotificacion"]').click(function () { $('[id$="RecipientsDash_to"]').prop('disabled', !this.checked); });
</script>
</asp:Content>
