<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_PermisosXMaterial" %>
<%-- Pop_PermisosXMaterial (module 07): the permits of a material (IdParte) or material group (IdGroup). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:Label ID="lblMsg" runat="server" />
    <div id="div1" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Permissions %>" /> <asp:CheckBoxList ID="chkListPermisos" runat="server" />
    <table><tr id="Tr1" runat="server"><td></td></tr></table>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnApplyGroup" Text="<%$ Resources:SupplyTrack, ApplyGroup %>" runat="server" OnClick="btnApplyGroup_Click" />
</asp:Content>
