<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Sections.MenuForDashboard" %>
<%@ Register TagPrefix="st" TagName="NotificationBell" Src="~/WEB/UserControls/NotificationBell.ascx" %>
<div class="Menu">
    <asp:PlaceHolder ID="hldMainMenu" runat="server" />
    <st:NotificationBell ID="IdNotificationBell" runat="server" />
    <asp:Label ID="lblError" runat="server" ForeColor="Red" />
</div>
