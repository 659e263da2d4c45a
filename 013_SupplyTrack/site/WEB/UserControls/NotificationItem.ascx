<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.NotificationItem" %>
<div id="<%= IdNotificationItem %>" style="<%= NotificationColor %>">
    <img src="<%= SenderAvatarURL %>" class="<%= SenderAvatarClass %>" width="<%= SenderAvatarWidth %>" height="<%= SenderAvatarHeight %>" alt="" />
    <a href="<%= NotificationURL %>" style="<%= BodyText %>"><%= NotificationBody %></a>
    <span style="<%= DateText %>"><%= NotificationTimePassed %></span>
    <asp:PlaceHolder ID="phOptions" runat="server" />
</div>
