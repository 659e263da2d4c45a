<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteRoutes" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- SupplyTrackAutoCompleteRoutes: the autocomplete of a logistic route; in COMBOPUERTOS mode the routes between the origin and destination autocompletes (fltRoutes), the chosen one in hfdId. --%>
<asp:TextBox ID="txtAutoCompleteAdd" runat="server" />
<span id="lbllink" runat="server" visible="false"></span>
<asp:DropDownList ID="fltRoutes" runat="server" Visible="false" AutoPostBack="true" DataTextField="Numero" DataValueField="IdRutaLogistica" OnSelectedIndexChanged="grdRoutes_SelectedIndexChanged" />
<div id="dValid" runat="server">
<asp:HiddenField ID="hfdId" runat="server" />
<asp:CustomValidator ID="CustomValidator1" runat="server" OnServerValidate="ServerValidation" Display="Dynamic" Text="*" />
</div>
<st:ScriptSection ID="ScriptAutocomplete" runat="server"><script type="text/javascript">
$('#<%= txtAutoCompleteAdd.ClientID %>').autocomplete({
    minLength: <%= MinLenght %>,
    source: function (request, response) {
        $.ajax({ url: '<%= string.IsNullOrEmpty(URLWebService) ? Request.Path + "/getRoutes" : URLWebService %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
            data: JSON.stringify({ value: request.term }),
            success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
        });
    },
    select: function (event, ui) { $('#<%= hfdId.ClientID %>').val(ui.item.id); }
});
</script></st:ScriptSection>
