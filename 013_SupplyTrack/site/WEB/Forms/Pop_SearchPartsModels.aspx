<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchPartsModels" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchPartsModels (module 07): the search of parts and models (the opener gets the one picked). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <table id="First" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdPartsModels" runat="server" />
    <table id="Second" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdPartsModelsSuppliers" runat="server" />
    <table id="Third" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdPartsModels2" runat="server" />
    <obougrid:GridTemplate ID="TypeTemplate" runat="server" />
</asp:Content>
