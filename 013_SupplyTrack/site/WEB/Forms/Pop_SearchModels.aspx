<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchModels" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchModels (module 07): the search of models (the opener gets the one picked). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table id="tblModels" runat="server"><tr><td></td></tr></table>
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <table id="First" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdModels" runat="server" />
    <table id="Second" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdModelCustomers" runat="server" />
    <table id="Third" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdModels2" runat="server" />
    <obougrid:GridTemplate ID="Hazmat" runat="server" />
</asp:Content>
