<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.NotificationBell" %>
<asp:HiddenField ID="hdnNotificationBellOpen" runat="server" Value="false" />
<div id="Div1" runat="server" class="NotificationBell"><asp:Label ID="lblNotificationCount" runat="server" Text="0" /></div>
