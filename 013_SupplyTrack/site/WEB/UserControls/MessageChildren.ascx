<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.MessageChildren" %>
<asp:PlaceHolder ID="phFull" runat="server">
    <asp:PlaceHolder ID="phMenu" runat="server" />
    <asp:PlaceHolder ID="phImportant" runat="server" />
    <asp:PlaceHolder ID="phOptions" runat="server" />
</asp:PlaceHolder>
