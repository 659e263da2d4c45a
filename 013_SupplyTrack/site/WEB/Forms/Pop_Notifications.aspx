<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_Notifications" %>
<%-- Pop_Notifications (module 18): the notifications of an event (?IdEvent=N, from Pag_NotificationConfiguration) or of a milestone (?IdMilestoneConfig=N): one tab each, saved by the page method SaveNotifications. --%>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="Manager" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:Label ID="lblDocument" runat="server" />
    <asp:Label ID="lblEvent" runat="server" />
    <asp:HiddenField ID="hfMilestoneConfig" runat="server" />
    <asp:HiddenField ID="hfCountNotificationsTabAdded" runat="server" />
    <asp:HiddenField ID="hfNotificationsToDelete" runat="server" />
    <asp:HiddenField ID="hfNotificationContentToDelete" runat="server" />
    <asp:Button ID="btnReload" Text="Reload" runat="server" />
    <table><tr id="trMsgeError" runat="server"><td></td></tr></table>
    <asp:Label ID="lblError" runat="server" />
    <div id="dvMainTabs" runat="server"><ul id="ulNotifications" runat="server"></ul></div>
    <asp:Label ID="lblEmptyNotifications" runat="server" />
    <asp:Button ID="btnApply" Text="Apply" runat="server" />
    <asp:Button ID="btnAddAndClose" Text="Add and close" runat="server" />
    <asp:Button ID="btnCancel" Text="Cancel" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
function notificationElement(e) { return typeof e == 'object' ? e : document.getElementById(String(e)) || document.querySelector('[id$="' + e + '"]'); }
function notificationRemove(list, id) { var h = stControl(list); if (id != null) h.value = h.value ? h.value + ',' + id : String(id); }
function RemoveNotificationTab(li, div, idTemplate, confirmed) {
    [li, div].forEach(function (e) { e = notificationElement(e); if (e) e.parentNode.removeChild(e); });
    notificationRemove('hfNotificationsToDelete', idTemplate);
}
function RemoveLanguageTab(li, div, idContent, mainDiv, confirmed, addTab) {
    [li, div].forEach(function (e) { e = notificationElement(e); if (e) e.parentNode.removeChild(e); });
    notificationRemove('hfNotificationContentToDelete', idContent);
    if (notificationElement(addTab)) notificationElement(addTab).style.display = '';
}
function EnableDisableCheckboxes(checkBox, single) {
    if (!checkBox.checked || !single) return;
    var group = checkBox.id.substring(0, checkBox.id.lastIndexOf('_')), boxes = document.querySelectorAll('input[id^="' + group + '_"]');
    for (var i = 0; i < boxes.length; i++) if (boxes[i] != checkBox) boxes[i].checked = false;
}
function EnableDisableControls(list) {
    var selected = list.querySelector('input:checked'), customized = selected && selected.value == '2';
    var fields = list.closest('div').querySelectorAll('input, textarea, select');
    for (var i = 0; i < fields.length; i++) if (!list.contains(fields[i])) fields[i].disabled = !customized;
}
</script>
</asp:Content>
