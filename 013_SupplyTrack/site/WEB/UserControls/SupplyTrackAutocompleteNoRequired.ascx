<%@ Control Language="C#" AutoEventWireup="true" ClientIDMode="AutoID" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- SupplyTrackAutocompleteNoRequired: SupplyTrackAutocompleteAdd whose value may stay empty. --%>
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
            <%-- ShippingNotice.asmx GetListTrackingNumber, Invoices.asmx GetListSalesInvoices and PickupRequest.asmx GetListPickupRequest take the text typed itself, the other services its ObjectWS --%>
            data: JSON.stringify({ value: <%= System.Array.IndexOf(new[] { SupplyTrack.Tools.WService.TrackingNumber, SupplyTrack.Tools.WService.FacturasVenta, SupplyTrack.Tools.WService.PickupRequest }, WebServiceType) >= 0 ? "request.term" : "JSON.stringify({ Value: request.term, idFilter: " + (idFilter.HasValue ? idFilter.ToString() : "null") + ", KeysValues: " + (KeysValuesSerialize ?? "null") + " })" %> }),
            success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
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
