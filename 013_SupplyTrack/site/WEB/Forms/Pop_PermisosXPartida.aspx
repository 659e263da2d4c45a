<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_PermisosXPartida" %>
<%-- Pop_PermisosXPartida (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" runat="server" />
    <asp:Button ID="btnClose" runat="server" />
    <asp:Label ID="lblMsg" runat="server" />
    <asp:GridView ID="grdItemPermissions" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdItemPermissions_PageIndexChanging" OnRowDataBound="grdItemPermissions_RowDataBound" />
</asp:Content>
