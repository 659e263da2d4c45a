<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ReportNTRR" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_ReportNTRR (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="GridNTRRDescrip" runat="server" />
    <obougrid:GridTemplate ID="GridTemplate3" runat="server" />
    <obougrid:GridTemplate ID="linkFraccion" runat="server" />
    <div id="lblTitulo2" runat="server"></div>
    <asp:Label ID="Label1" runat="server" />
    <obougrid:Grid ID="GridOrigins" runat="server" />
    <obougrid:GridTemplate ID="RowPart" runat="server" />
    <obougrid:GridTemplate ID="GridTemplate2" runat="server" />
    <obougrid:GridTemplate ID="RowAfidavit" runat="server" />
    <div id="lblTitulo3" runat="server"></div>
    <asp:Label ID="Label2" runat="server" />
    <obougrid:Grid ID="GridCertificates" runat="server" />
    <obougrid:GridTemplate ID="RowNumber" runat="server" />
    <obougrid:GridTemplate ID="GridTemplate1" runat="server" />
    <obougrid:GridTemplate ID="GridTemplate4" runat="server" />
    <div id="lbltitulo4" runat="server"></div>
    <asp:Label ID="Label3" runat="server" />
    <obougrid:Grid ID="GridGoodsType" runat="server" />
    <obougrid:GridTemplate ID="linkFraccion1" runat="server" />
    <obougrid:GridTemplate ID="GridTemplate5" runat="server" />
</asp:Content>
