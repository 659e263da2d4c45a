<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackInvoiceUUID" %>
<%-- SupplyTrackInvoiceUUID: the UUID (folio fiscal) of an invoice. --%>
<asp:UpdatePanel ID="udpPanelUUID" runat="server" UpdateMode="Conditional"><ContentTemplate>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UUIDFormat %>" /> <asp:TextBox ID="txtFormatUUID" runat="server" MaxLength="36" />
</ContentTemplate></asp:UpdatePanel>
<script type="text/javascript">
function BindEvents() {
    var boxes = document.querySelectorAll('input[id$="txtFormatUUID"]');
    for (var i = 0; i < boxes.length; i++)
        boxes[i].onkeyup = function () { this.value = this.value.toUpperCase(); };
}
</script>
