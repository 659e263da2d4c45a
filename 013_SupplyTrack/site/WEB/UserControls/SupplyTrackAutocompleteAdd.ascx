<%@ Control Language="C#" AutoEventWireup="true" ClientIDMode="AutoID" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- SupplyTrackAutocompleteAdd: the autocomplete box of the page's web service (WebServiceType / URLWebService); hfdId keeps the chosen id, hfdName its text. --%>
<asp:UpdatePanel ID="pnlAutoComAdd" runat="server" UpdateMode="Conditional"><ContentTemplate>
<asp:TextBox ID="txtAutoCompleteAdd" runat="server" />
<asp:HiddenField ID="hfdId" runat="server" Value="0" />
<asp:HiddenField ID="hfdName" runat="server" />
<asp:RequiredFieldValidator ID="requiredtxtAutoCompleteAdd" runat="server" ControlToValidate="txtAutoCompleteAdd" Display="Dynamic" />
<asp:CustomValidator ID="customtxtAutoCompleteAdd" runat="server" ControlToValidate="txtAutoCompleteAdd" EnableClientScript="false" Display="Dynamic" />
<st:ScriptSection ID="ScriptSection1" runat="server"><script type="text/javascript">
$('#<%= txtAutoCompleteAdd.ClientID %>').autocomplete({
    source: function (request, response) {
        $.ajax({ url: '<%= URLWebService %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
            data: JSON.stringify({ value: JSON.stringify({ Value: request.term, idFilter: <%= idFilter.HasValue ? idFilter.ToString() : "null" %>, KeysValues: <%= KeysValuesSerialize ?? "null" %> }) }),
            success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID || item.sID }; })); }
        });
    },
    select: function (event, ui) {
        $(this).val(ui.item.value);
        $('#<%= hfdId.ClientID %>').val(ui.item.id);
        $('#<%= hfdName.ClientID %>').val(ui.item.value);
        <%= HasHandler ? Page.ClientScript.GetPostBackEventReference(this, "Select") + ";" : "" %>
    }
});
window['<%= ClientID %>valCustomValid'] = function valCustomValid(source, args) { args.IsValid = <%= AddValue ? "true" : "false" %> || $('#<%= hfdId.ClientID %>').val() != '0'; };
</script></st:ScriptSection>
</ContentTemplate></asp:UpdatePanel>
