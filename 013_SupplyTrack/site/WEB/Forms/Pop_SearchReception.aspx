<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchReception" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchReception (module 17): the warehouse receptions of a location (idLocation) to pick one for the opener's
     field (controlClientId). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdReception" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column DataField="IdReception" Visible="false" />
        <obougrid:Column DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
        <obougrid:Column DataField="Entity" HeaderText="<%$ Resources:SupplyTrack, Entity %>" />
        <obougrid:Column DataField="LocationNumber" HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>" />
        <obougrid:Column DataField="Login" HeaderText="<%$ Resources:SupplyTrack, User %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
