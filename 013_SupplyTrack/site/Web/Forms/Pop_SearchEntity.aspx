<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchEntity" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchEntity (module 21): the entities of the type its opener asks for (filtered by number); the chosen row hands back its IdEntidad. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdEntities" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdEntidad" Visible="false" />
        <obougrid:Column DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" />
        <obougrid:Column DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" />
        <obougrid:Column DataField="RFC" HeaderText="<%$ Resources:SupplyTrack, RFC %>" />
        <obougrid:Column DataField="Ciudad" HeaderText="<%$ Resources:SupplyTrack, City %>" />
        <obougrid:Column DataField="Estado" HeaderText="<%$ Resources:SupplyTrack, State %>" />
        <obougrid:Column DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
