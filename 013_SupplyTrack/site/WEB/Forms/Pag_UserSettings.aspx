<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_UserSettings" %>
<%-- Pag_UserSettings: the signed-in user's name and the dashboard he starts at (ConfigurationDashboard) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <table>
        <tr><td><asp:Label ID="lblUser" runat="server" /></td><td><asp:Label ID="lblUserName" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblEjecutivo" runat="server" /></td><td><asp:Label ID="lblExceptions" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblViewLogin" Text="<%$ Resources:SupplyTrack, ViewLogin %>" runat="server" AssociatedControlID="ddlViewLogin" /></td><td><asp:DropDownList ID="ddlViewLogin" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Label ID="lblGuardado" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
