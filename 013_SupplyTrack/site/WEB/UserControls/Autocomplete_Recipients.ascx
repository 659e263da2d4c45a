<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.Autocomplete_Recipients" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- Autocomplete_Recipients: the recipients of a notification, picked from Users.asmx GetRecipients' suggestions; the chosen ones ("identifier|type", comma separated) are kept in hdnRecipientsID. --%>
<asp:Label ID="lblRecipients" runat="server" />
<input type="text" id="to" runat="server" />
<div id="recipients" runat="server"></div>
<asp:HiddenField ID="hdnRecipientsID" runat="server" />
<st:ScriptSection ID="ScriptSection1" runat="server"><script type="text/javascript">
$('#<%= to.ClientID %>').autocomplete({
    source: function (request, response) {
        $.ajax({ url: '<%= new SupplyTrack.Tools.WebService().URLWS(SupplyTrack.Tools.WService.Recipients) %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
            data: JSON.stringify({ value: request.term, idMilestoneConfig: <%= IdMilestoneConfiguration.HasValue ? IdMilestoneConfiguration.Value.ToString() : "null" %>,
                currentSelectedValues: $('#<%= hdnRecipientsID.ClientID %>').val(), getOnlyResponsibles: false, idEvent: <%= IdBusinessEvent.HasValue ? IdBusinessEvent.Value.ToString() : "null" %> }),
            success: function (data) { response($.map(data.d, function (item) { return { label: item.DisplayText, value: item.DisplayText, item: item }; })); }
        });
    },
    select: function (event, ui) {
        var kept = $('#<%= hdnRecipientsID.ClientID %>'), item = ui.item.item;
        kept.val((kept.val() ? kept.val() + ',' : '') + item.Identifier + '|' + ['Mail', 'Login', 'DL', 'DU'][item.TypeRecipient]);
        $('<span class="recipient"></span>').text(item.DisplayText).appendTo('#<%= recipients.ClientID %>');
        this.value = '';
        return false;
    }
});
</script></st:ScriptSection>
