<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchPurchaseOrders" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchPurchaseOrders (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdPurchaseOrders" runat="server" />
    <obougrid:GridTemplate ID="DateTemplate" runat="server" />
    <obougrid:GridTemplate ID="CreatedDateFilterTemplate" runat="server" />
    <obougrid:GridTemplate ID="ReleaseDateFilterTemplate" runat="server" />
</asp:Content>
