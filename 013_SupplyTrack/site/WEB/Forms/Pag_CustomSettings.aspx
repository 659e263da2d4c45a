<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CustomSettings" %>
<%-- Pag_CustomSettings (module 25): a developer's page (the login "desarrollo" alone; any other user goes to the welcome page): a user's e-mail, unlock, password. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EMail %>" /> <asp:TextBox ID="txtEmail" runat="server" />
    <asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" OnClick="btnUpdate_Click" />
    <input type="hidden" id="hdnChecked" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, User %>" /> <asp:TextBox ID="txtUser" runat="server" />
    <asp:Button ID="btnUnlock" Text="<%$ Resources:SupplyTrack, Unlock %>" runat="server" OnClick="btnUnlock_Click" />
    <asp:Button ID="btnAddPasswordTime" Text="<%$ Resources:SupplyTrack, AddPasswordTime %>" runat="server" OnClick="btnAddPasswordTime_Click" />
    <asp:Button ID="btnUpdatePassword" Text="<%$ Resources:SupplyTrack, UpdatePassword %>" runat="server" OnClick="btnUpdatePassword_Click" />
    <asp:Label ID="lblMessages" runat="server" />
</asp:Content>
