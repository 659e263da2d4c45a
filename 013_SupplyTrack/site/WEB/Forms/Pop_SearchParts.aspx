<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchParts" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchParts (module 07): the search of parts (the opener gets the one picked). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <table id="First" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdParts" runat="server" />
    <table id="Second" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdPartsSuppliers" runat="server" />
    <table id="Third" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdParts2" runat="server" />
    <obougrid:GridTemplate ID="Hazmat" runat="server" />
    <table id="tblPartService" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdPartsAndServices" runat="server" />
    <table id="fourth" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdParts4" runat="server" />
</asp:Content>
