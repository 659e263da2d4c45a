<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ViewEEI" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:Panel ID="Panel1" runat="server" />
    <asp:Literal ID="LtlGridEEI" runat="server" />
    <asp:Panel ID="Panel2" runat="server" />
    <asp:Literal ID="LtlGridEEIDetails" runat="server" />
    <asp:Panel ID="Panel3" runat="server" />
    <asp:Literal ID="LtlGridEEIParties" runat="server" />
</asp:Content>
