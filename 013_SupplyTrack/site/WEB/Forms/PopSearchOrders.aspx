<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.PopSearchOrders" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- PopSearchOrders (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdOrders" runat="server" />
    <obougrid:GridTemplate ID="DateTemplate" runat="server" />
</asp:Content>
