<%-- The exception button of a document (SupplyTrack.WEB.UserControls.ManualException): its click opens the page's exception window --%>
<%@ Control Language="C#" AutoEventWireup="true" ClientIDMode="AutoID" Inherits="SupplyTrack.WEB.UserControls.ManualException" %>
<div id="divException" runat="server">
    <asp:UpdatePanel ID="UpdatePanelCritical" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:LinkButton ID="btnCritical" Text="<%$ Resources:SupplyTrack, Critical %>" runat="server"><asp:Button ID="btnException" Text="<%$ Resources:SupplyTrack, Exception %>" runat="server" UseSubmitBehavior="false" OnClientClick="return false;" /></asp:LinkButton>
        <span id="TextLabel" runat="server"></span>
    </ContentTemplate></asp:UpdatePanel>
</div>
<script type="text/javascript">
window['openException_<%= ClientID %>'] = function () { window.open('<%= URLViewException %>?DocType=<%= DocType %>&Id=<%= IdDocument %>&IdException=<%= IdException %>', 'Exceptions', 'width=800,height=500,scrollbars=yes,resizable=yes'); };
</script>
