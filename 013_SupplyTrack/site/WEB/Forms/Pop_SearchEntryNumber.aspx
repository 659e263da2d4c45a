<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchEntryNumber" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Label ID="lblEntryNumber" runat="server" />
    Entry number <asp:TextBox ID="txtEntryNumber" runat="server" />
    <asp:Label ID="lblPatent" runat="server" />
    Patent <asp:DropDownList ID="ddlPatent" runat="server" />
    <asp:Button ID="btnSearch" Text="Search" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:GridView ID="grdEntryNumbers" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdEntryNumbers_PageIndexChanging" OnRowCommand="grdEntryNumbers_RowCommand" />
</asp:Content>
