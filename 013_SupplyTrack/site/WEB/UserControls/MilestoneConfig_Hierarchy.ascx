<%-- The milestone configuration tree of Pag_MilestoneConfiguration (SupplyTrack.WEB.UserControls.MilestoneConfig_Hierarchy):
     the code builds the list of milestones (and the new-milestone box) into dvContainList; btnReload posts back --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.MilestoneConfig_Hierarchy" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:HiddenField ID="hfCountItemsAdded" runat="server" />
<asp:Button ID="btnReload" runat="server" OnClick="Reload" style="display:none" />
<div id="dvMain" runat="server">
    <div id="dvContainList" runat="server"></div>
</div>
<asp:Panel ID="pnlPopup" runat="server" style="display:none" />
<ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
<script type="text/javascript">
// the tree's milestones through the page's web methods (Pag_MilestoneConfiguration.aspx.cs): a milestone's arrow opens its
// fields (GetMilestoneConfigData), Apply stores them (UpdateMilestoneConfig, or ApplyMilestoneConfigCustom for a supplier
// or customer), Delete deletes it (DeleteMilestoneConfig); "+" opens a new milestone after it, or its exception, stored by
// SaveNewMilestoneConfig; a milestone dragged up or down changes the order (UpdateConsecutive)
var milestoneCustom = /[?&]Custom=/i.test(location.search);
function milestoneCall(method, args, done) {
    $.ajax({ url: location.pathname + '/' + method, type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
        data: JSON.stringify(args), success: function (r) { if (done) done(r.d); }, error: function (x) { alert(x.responseText); } });
}
function milestoneReload() { document.querySelector('[id$="btnReload"]').click(); }
function milestoneSaved() { return !isNaN($(this).attr('data-id')); }
function milestoneList() {
    return $('[id$="dvContainList"] > ol > li').filter(milestoneSaved).map(function () {
        var item = { id: parseInt($(this).attr('data-id'), 10) };
        var children = $(this).find('> ol > li').filter(milestoneSaved).map(function () { return { id: parseInt($(this).attr('data-id'), 10) }; }).get();
        if (children.length) item.children = children;
        return item;
    }).get();
}
function milestoneFields(box, key, data, isEdit) {
    var row = function (caption, field, req) { return '<td width="15%">' + caption + '</td><td width="25%">' + field + '</td><td width="5%">' + (req ? '<span id="req' + req + '" style="color:Red; display:none;"><div class="MensajeAdvertencia"></div></span>' : '') + '</td>'; };
    var buttons = '<input type="button" class="Botones" value="<%= GetGlobalResourceObject("SupplyTrack", "Apply") %>" onclick="ApplyNewMC(this, ' + isEdit + ');" />&nbsp;';
    if (isEdit && !milestoneCustom) buttons += '<input type="button" class="Botones" value="<%= GetGlobalResourceObject("SupplyTrack", "Delete") %>" onclick="DeleteMC(this);" />&nbsp;';
    if (isEdit && milestoneCustom && data.IdMilestoneConfigCustom) buttons += '<input type="button" class="Botones" value="<%= GetGlobalResourceObject("SupplyTrack", "ResetCompanyConfiguration") %>" onclick="ResetMC(this);" />&nbsp;';
    buttons += '<input type="button" class="Botones" value="<%= GetGlobalResourceObject("SupplyTrack", "Cancel") %>" onclick="CancelMC(this);" />';
    box.html('<table width="100%"><tr><td colspan="7"><br /></td></tr>'
        + '<tr>' + row('<%= GetGlobalResourceObject("SupplyTrack", "Code") %>', '<input type="text" id="txtCode' + key + '" style="width:95%" />', 'Code') + '<td width="10%"></td>'
        + row('<%= GetGlobalResourceObject("SupplyTrack", "Status") %>', '<select id="ddlStatus' + key + '" style="width:95%"></select>', 'Status') + '</tr>'
        + '<tr>' + row('<%= GetGlobalResourceObject("SupplyTrack", "Description") %>', '<input type="text" id="txtDescription' + key + '" style="width:95%" />', 'Description') + '<td width="10%"></td>'
        + row('<%= GetGlobalResourceObject("SupplyTrack", "IsException") %>', '<input type="checkbox" id="cbException' + key + '" />') + '</tr>'
        + '<tr>' + row('<%= GetGlobalResourceObject("SupplyTrack", "Event") %>', '<span id="spEvent' + key + '"></span>') + '<td width="10%"></td>'
        + row('<%= GetGlobalResourceObject("SupplyTrack", "Enabled") %>', '<input type="checkbox" id="cbEnabled' + key + '" />') + '</tr>'
        + '<tr><td colspan="7" align="center">' + buttons + '</td></tr></table>');
    box.find('[id^="txtCode"]').val(data.Code || '').prop('disabled', milestoneCustom);
    box.find('[id^="txtDescription"]').val(data.Description || '');
    box.find('[id^="cbException"]').prop('checked', !!data.Exception).prop('disabled', isEdit);
    box.find('[id^="cbEnabled"]').prop('checked', !!data.Enabled);
    box.data('event', data.IdBusinessEvent);
    milestoneCall('GetMilestoneStatus', {}, function (list) {
        var ddl = box.find('[id^="ddlStatus"]').prop('disabled', milestoneCustom);
        $.each(list, function (i, item) { ddl.append($('<option />').val(item.Value).text(item.Text)); });
        if (data.IdMilestoneStatus) ddl.val(String(data.IdMilestoneStatus));
    });
    milestoneCall('AddUserControlEventsDynamically', { id: 'acEvents' + key, idEvent: data.IdBusinessEvent > 0 ? String(data.IdBusinessEvent) : '' }, function (html) {
        var span = box.find('[id^="spEvent"]').html(html), ddl = span.find('select').prepend('<option value=""></option>');
        ddl.val(data.IdBusinessEvent > 0 ? String(data.IdBusinessEvent) : '');
        ddl.prop('disabled', milestoneCustom);
    });
    box.show();
}
function milestoneToggle(box) { if (box) box.style.display = box.style.display == 'none' ? 'block' : 'none'; }
function AddNewItemList(button) {
    var li = $(button).closest('li'), hf = document.querySelector('[id$="hfCountItemsAdded"]');
    hf.value = (parseInt(hf.value, 10) || 0) + 1;
    var key = 'N' + hf.value, item = $('<li class="dd-item dd3-item" data-id="' + key + '"><div class="dd3-content"><div class="text"><%= GetGlobalResourceObject("SupplyTrack", "NewMilestoneConfig") %></div>'
        + '<div style="clear:both"></div><div id="dvBox' + key + '" class="boxNewMilestone"></div></div></li>');
    li.after(item);
    milestoneFields(item.find('#dvBox' + key), key, { Enabled: true }, false);
}
function ShowFields(image, idMilestoneConfig) {
    var box = $('[id$="dvBox' + idMilestoneConfig + '"]');
    if (box.children().length) { milestoneToggle(box[0]); return; }
    var supplierCustomer = $('[id$="hfSupplierCustomerValue' + idMilestoneConfig + '"]').val() || 0;
    milestoneCall('GetMilestoneConfigData', { idMilestoneConfig: idMilestoneConfig, idSupplierCustomer: parseInt(supplierCustomer, 10) }, function (data) {
        if (data) milestoneFields(box, idMilestoneConfig, data, true);
    });
}
function CancelMC(button) {
    var box = $(button).closest('div[id*="dvBox"]'), li = box.closest('li');
    if (isNaN(li.attr('data-id'))) li.remove(); else box.hide();
}
function ApplyNewMC(button, isEdit) {
    var box = $(button).closest('div[id*="dvBox"]'), li = box.closest('li'), id = li.attr('data-id'), missing = false;
    var data = { Code: $.trim(box.find('input[id*="txtCode"]').val()), Status: box.find('select[id*="ddlStatus"]').val() || '',
        Description: $.trim(box.find('input[id*="txtDescription"]').val()), IsException: box.find('input[id*="cbException"]').is(':checked'),
        Enabled: box.find('input[id*="cbEnabled"]').is(':checked'), Event: milestoneCustom ? String(box.data('event')) : box.find('select[id*="ddlEventosGroup"]').val() || '' };
    $.each({ Code: data.Code, Status: data.Status, Description: data.Description }, function (name, value) {
        box.find('#req' + name).toggle(value == ''); if (value == '') missing = true;
    });
    if (missing) return;
    if (milestoneCustom) {
        data.IdMilestoneConfig = id;
        data.IdSupplierCustomer = $('[id$="hfSupplierCustomerValue' + id + '"]').val() || $('[id*="acSupplier"][id$="hfdId"], [id*="acCustomer"][id$="hfdId"]').val();
        milestoneCall('ApplyMilestoneConfigCustom', { milestoneConfig: data }, milestoneReload);
        return;
    }
    milestoneCall('CheckMilestoneConfigCode', { milestoneCode: data.Code, idMilestoneConfig: isEdit ? parseInt(id, 10) : -1 }, function (r) {
        if (r.Exist && !r.Deleted) { alert('<%= GetGlobalResourceObject("SupplyTrack", "MilestoneCodeExists") %>'); return; }
        if (isEdit) {
            data.IdMilestoneConfig = id;
            milestoneCall('UpdateMilestoneConfig', { milestoneConfig: data }, milestoneReload);
            return;
        }
        var top = li.parent().closest('li'), prev = top.length ? top : li.prev('li'), isChild = data.IsException && prev.length > 0;
        milestoneCall('SaveNewMilestoneConfig', { milestoneConfig: data, prevItemId: prev.length && !isChild ? prev.attr('data-id') : '-1',
            lista: milestoneList(), isChild: isChild, parentId: isChild ? prev.attr('data-id') : '' }, milestoneReload);
    });
}
function DeleteMC(button) {
    if (!confirm('<%= GetGlobalResourceObject("SupplyTrack", "AreYouSureDeleteMilestoneConfiguration") %>')) return;
    milestoneCall('DeleteMilestoneConfig', { idMilestoneConfig: $(button).closest('li').attr('data-id') }, function (deleted) {
        if (!deleted) alert('<%= GetGlobalResourceObject("SupplyTrack", "MilestoneConfigInUse") %>');
        milestoneReload();
    });
}
function ResetMC(button) {
    if (!confirm('<%= GetGlobalResourceObject("SupplyTrack", "AreYouSureResetMilestoneCustomConfiguration") %>')) return;
    var id = $(button).closest('li').attr('data-id');
    milestoneCall('DeleteMilestoneConfigCustom', { idMilestoneConfig: id, idSupplierCustomer: $('[id$="hfSupplierCustomerValue' + id + '"]').val() }, milestoneReload);
}
$(function () {
    if (!milestoneCustom)
        $('[id$="dvContainList"] > ol').sortable({ items: '> li', update: function () { milestoneCall('UpdateConsecutive', { lista: milestoneList() }); } });
    $('[id$="cbEnable"]').on('click', function () { $('[id$="dvContainList"] li.disabled').toggle(this.checked); });
});
</script>
