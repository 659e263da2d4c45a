<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Forms.Pop_GenerateCargoOrderReport" %>
<%-- Pop_GenerateCargoOrderReport (module 16): the cargo order's documents to print (CO, OR, RM) --%>
<html><body><form id="form1" runat="server">
    <asp:Label ID="lblFileSelect" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentTypes %>" /> <asp:CheckBoxList ID="cblTiposDocumentos" runat="server">
        <asp:ListItem Value="CO" Text="CO" />
        <asp:ListItem Value="OR" Text="OR" />
        <asp:ListItem Value="RM" Text="RM" />
    </asp:CheckBoxList>
    <asp:Label ID="lblError" runat="server" />
    <asp:Button ID="btnContinuar" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinuar_Click" />
</form></body></html>
