<%@ Control Language="C#" AutoEventWireup="true" ClientIDMode="AutoID" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteUserNameList" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- SupplyTrackAutoCompleteUserNameList: a list of users (ListLogin): the user chosen in the autocomplete (hfdName, hfdlogin) is added by btnAddUser, a name removed through btnDeleteUser. --%>
<asp:UpdatePanel ID="pnlAutocomUser" runat="server" UpdateMode="Conditional"><ContentTemplate>
<asp:TextBox ID="txtAutoComplete" runat="server" />
<asp:Button ID="btnAddUser" Text="<%$ Resources:SupplyTrack, AddUser %>" runat="server" OnClick="btnAddUser_Click" CausesValidation="false" />
<asp:HiddenField ID="hfdName" runat="server" />
<asp:HiddenField ID="hfdlogin" runat="server" />
<asp:Literal ID="literlalist" runat="server" />
<asp:Button ID="btnDeleteUser" Text="<%$ Resources:SupplyTrack, DeleteUser %>" runat="server" CausesValidation="false" style="display: none" />
<st:ScriptSection ID="sse" runat="server"><script type="text/javascript">
$('#<%= txtAutoComplete.ClientID %>').autocomplete({
    source: function (request, response) {
        $.ajax({ url: '<%= URLWebService %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
            data: JSON.stringify({ value: request.term }),
            success: function (data) { response($.map(data.d, function (item) { return { label: item.Name, value: item.Name, login: item.Login }; })); }
        });
    },
    select: function (event, ui) {
        $('#<%= hfdName.ClientID %>').val(ui.item.value);
        $('#<%= hfdlogin.ClientID %>').val(ui.item.login);
    }
});
</script></st:ScriptSection>
</ContentTemplate></asp:UpdatePanel>
