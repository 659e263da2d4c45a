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
    <asp:Button ID="btnReload" Text="<%$ Resources:SupplyTrack, Reload %>" runat="server" OnClick="btnRefresh_Click" />
    <table><tr id="trMsgeError" runat="server"><td></td></tr></table>
    <asp:Label ID="lblError" runat="server" />
    <div id="dvMainTabs" runat="server"><ul id="ulNotifications" runat="server"></ul></div>
    <asp:Label ID="lblEmptyNotifications" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClientClick="SaveNotifications(false); return false;" />
    <asp:Button ID="btnAddAndClose" Text="<%$ Resources:SupplyTrack, AddAndClose %>" runat="server" OnClientClick="SaveNotifications(true); return false;" />
    <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClientClick="window.close(); return false;" />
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
// Apply and "Add and close": each notification tab as the page method SaveNotifications reads it (its template, code,
// distribution list, recipient, sends; its recipients, those kept and those typed, as e-mail (Mail) or login (Login);
// each language's subject, body, default and content; a supplier's customization picked), then the page again (Reload:
// btnRefresh_Click tells it was saved) or the popup closed
function SaveNotifications(close) {
    var notifications = [], tabs = document.querySelectorAll('[id$="dvMainTabs"] > div[id*="dvNotification"]');
    for (var i = 0; i < tabs.length; i++) {
        var tab = tabs[i], id = tab.id.replace(/.*dvNotification/, '');
        var hidden = function (prefix) { var h = tab.querySelector('input[type=hidden][id*="' + prefix + '"]'); return h ? h.value : '-1'; };
        var checked = function (name) { var c = tab.querySelector('input[id$="' + name + id + '"]'); return String(c != null && c.checked); };
        var kept = tab.querySelector('input[id$="hdnRecipientsID"]'), typed = tab.querySelector('input[id$="_to"]'), recipients = [];
        ((kept ? kept.value : '') + ',' + (typed ? typed.value : '')).split(/[,;\s]+/).forEach(function (r) { if (r && recipients.indexOf(r) < 0) recipients.push(r); });
        if (kept) kept.value = recipients.join(',');
        if (typed) typed.value = '';
        var code = document.getElementById('lblNotCode_' + id), content = [], languages = tab.querySelectorAll('div[id*="dvLanguage_' + id + '_"]');
        for (var j = 0; j < languages.length; j++) {
            var language = languages[j], idLanguage = language.id.replace(/.*dvLanguage_\d+_/, '');
            var label = document.getElementById('lblNotCode_' + id + '_' + idLanguage) || document.getElementById('lblNotCode' + id + '_' + idLanguage);
            var idContent = language.querySelector('input[type=hidden][id*="hfIdContent_"]'), isDefault = language.querySelector('input[id*="cbDefault_"]');
            content.push({ Subject: language.querySelector('div[id$="txtSubject"]').innerText, Body: language.querySelector('div[id$="txtContent"]').innerText,
                IsDefault: String(isDefault != null && isDefault.checked), Language: label ? label.innerText : '', IdContent: idContent ? idContent.value : '-1' });
        }
        var notification = { IdNotificationTemplate: hidden('hfIdNotificationTemplate_'), NotificationCode: code ? code.innerText : '',
            IdDistributionList: hidden('hfIddistributionList_'), IdRecipient: hidden('hfIdRecipient_'), SendUpdate: checked('chkSendUpdate'),
            SendInbox: checked('chkSendInbox'), SendEmail: checked('chkSendEmail'),
            Recipients: recipients.map(function (r) { return r + (r.indexOf('@') >= 0 ? '|Mail' : '|Login'); }).join(','), Content: content };
        var custom = tab.querySelector('[id*="rblCustomNotificationTemplate"] input:checked');
        if (custom) { notification.RadioSelected = custom.value; notification.IdFatherTemplate = hidden('hfIdCustomFatherTemplate_'); notification.IdCustomTemplate = hidden('hfIdCustomTemplate_'); }
        notifications.push(notification);
    }
    $.ajax({ url: location.pathname + '/SaveNotifications', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
        data: JSON.stringify({ notifications: notifications, notificationsToRemove: stControl('hfNotificationsToDelete').value, contentToRemove: stControl('hfNotificationContentToDelete').value }),
        success: function () { if (close) window.close(); else stControl('btnReload').click(); },
        error: function (x) { stControl('<%= lblError.ClientID %>').innerText = x.responseJSON && x.responseJSON.Message ? x.responseJSON.Message : x.statusText; } });
}
function EnableDisableControls(list) {
    var selected = list.querySelector('input:checked'), customized = selected && selected.value == '2';
    var fields = list.closest('div').querySelectorAll('input, textarea, select');
    for (var i = 0; i < fields.length; i++) if (!list.contains(fields[i])) fields[i].disabled = !customized;
}
</script>
</asp:Content>
