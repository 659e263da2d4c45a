<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchLocations" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchCompanies: Pop_SearchLocations at the path Pag_SearchSCMInvoice opens it for a user of no company (the company's locations; the chosen row hands back its IdUbicacion) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdLocations" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column DataField="IdUbicacion" Visible="false" />
        <obougrid:Column DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" />
        <obougrid:Column DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" />
        <obougrid:Column DataField="TipoEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityType %>" />
        <obougrid:Column DataField="NumeroUbicacion" HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>" />
        <obougrid:Column DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="Domicilio" HeaderText="<%$ Resources:SupplyTrack, Address %>" />
        <obougrid:Column DataField="Ciudad" HeaderText="<%$ Resources:SupplyTrack, City %>" />
        <obougrid:Column DataField="Estado" HeaderText="<%$ Resources:SupplyTrack, State %>" />
        <obougrid:Column DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
        <obougrid:Column DataField="CP" HeaderText="<%$ Resources:SupplyTrack, CP %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
