<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.MessageParent" %>
<%@ Register TagPrefix="st" TagName="MessageChildren" Src="~/WEB/UserControls/MessageChildren.ascx" %>
<asp:PlaceHolder ID="phFull" runat="server">
    <asp:PlaceHolder ID="phState" runat="server" />
    <asp:PlaceHolder ID="phMenu" runat="server" />
    <asp:PlaceHolder ID="phImportant" runat="server" />
    <asp:PlaceHolder ID="phOptions" runat="server" />
    <asp:PlaceHolder ID="phChildrenOptions" runat="server" />
    <asp:PlaceHolder ID="phChildrenList" runat="server">
        <st:MessageChildren ID="child" runat="server" />
    </asp:PlaceHolder>
    <asp:Literal ID="Literal2" runat="server" />
</asp:PlaceHolder>
