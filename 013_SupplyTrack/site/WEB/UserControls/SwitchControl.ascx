<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SwitchControl" %>
<%-- SwitchControl: an on/off switch; the box writes its state ("true"/"false") into valState, which UpdateState keeps in StatusCode. --%>
<input type="checkbox" class="<%= CssClass %>" <%= Checked == "true" ? "checked=\"checked\"" : "" %> onclick="document.getElementById('<%= valState.ClientID %>').value = this.checked ? 'true' : 'false';" />
<asp:HiddenField ID="valState" runat="server" OnValueChanged="UpdateState" />
