<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteUserEmail" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- SupplyTrackAutoCompleteUserEmail: the autocomplete of a user's name and e-mail (Users.asmx); hfdloginUser keeps the chosen login. --%>
<asp:Literal ID="LiteralStyle" runat="server" />
<asp:TextBox ID="txtAutoCompl" runat="server" />
<asp:HiddenField ID="hfdNameUser" runat="server" />
<asp:HiddenField ID="hfdloginUser" runat="server" />
<asp:RequiredFieldValidator ID="requiredtxtAutoCompl" runat="server" ControlToValidate="txtAutoCompl" Display="Dynamic" Text="*" />
<asp:CustomValidator ID="customtxtAutoCompl" runat="server" ControlToValidate="txtAutoCompl" EnableClientScript="false" Display="Dynamic" Text="*" />
<st:ScriptSection ID="ScriptSection1" runat="server"><script type="text/javascript">
$('#<%= txtAutoCompl.ClientID %>').autocomplete({
    source: function (request, response) {
        $.ajax({ url: '<%= URLWebService %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
            data: JSON.stringify({ value: request.term }),
            success: function (data) { response($.map(data.d, function (item) { return { label: item.Name + ' (' + (item.Email || '') + ')', value: item.Name + ' (' + (item.Email || '') + ')', login: item.Login }; })); }
        });
    },
    select: function (event, ui) {
        $('#<%= hfdNameUser.ClientID %>').val(ui.item.value);
        $('#<%= hfdloginUser.ClientID %>').val(ui.item.login);
    }
});
window['<%= ClientID %>valCustomUserValid'] = function valCustomUserValid(source, args) { args.IsValid = $('#<%= hfdloginUser.ClientID %>').val() != ''; };
</script></st:ScriptSection>
<st:ScriptSection ID="ScriptSection2" runat="server" />
