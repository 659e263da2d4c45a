<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_YMSReceptionPending" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pag_YMSReceptionPending (module 17): the yard locations the user receives at, each opening a new yard reception there. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitle" runat="server"></div>
    <asp:Button ID="btnConsult" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="btnConsult_Click" />
    <asp:Button ID="btnReceive" Text="<%$ Resources:SupplyTrack, Receive %>" runat="server" OnClick="btnReceive_OnClick" />
    <asp:Label ID="lblHeaderMessages" runat="server" />
    <obougrid:Grid ID="grdYMSReceptionPending" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" />
        <obougrid:Column DataField="TipoEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityType %>" />
        <obougrid:Column DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" />
        <obougrid:Column DataField="NumeroUbicacion" HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>" />
        <obougrid:Column DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="Domicilio" HeaderText="<%$ Resources:SupplyTrack, Address %>" />
        <obougrid:Column DataField="CP" HeaderText="<%$ Resources:SupplyTrack, CP %>" />
        <obougrid:Column DataField="Ciudad" HeaderText="<%$ Resources:SupplyTrack, City %>" />
        <obougrid:Column DataField="Estado" HeaderText="<%$ Resources:SupplyTrack, State %>" />
        <obougrid:Column DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
        <obougrid:Column DataField="IdUbicacion" HeaderText="<%$ Resources:SupplyTrack, Location %>"><TemplateSettings TemplateId="LinkTemplate" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="LinkTemplate" runat="server"><Template><a href="Pag_AddYMSReception.aspx?IdLocation=<%# Container.Value %>"><%# Container.Value %></a></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
</asp:Content>
