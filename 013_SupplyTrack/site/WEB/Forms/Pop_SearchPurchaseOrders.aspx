<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchPurchaseOrders" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchPurchaseOrders (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdPurchaseOrders" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdOrden" />
        <obougrid:Column DataField="NumeroOrden" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
        <obougrid:Column DataField="FechaCreacion" HeaderText="<%$ Resources:SupplyTrack, CreationDate %>" />
        <obougrid:Column DataField="FechaEntrega" HeaderText="<%$ Resources:SupplyTrack, DeliveryDate %>" />
        <obougrid:Column DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
        <obougrid:Column DataField="FormaPago" HeaderText="<%$ Resources:SupplyTrack, PaymentForm %>" />
        <obougrid:Column DataField="Ubicacion" HeaderText="<%$ Resources:SupplyTrack, Location %>" />
        <obougrid:Column DataField="Incoterm" HeaderText="<%$ Resources:SupplyTrack, Incoterm %>" />
        <obougrid:Column DataField="Comprador" HeaderText="<%$ Resources:SupplyTrack, Buyer %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="DateTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="CreatedDateFilterTemplate" runat="server"><Template><dramcale:Calendar ID="dteOrderDate" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="ReleaseDateFilterTemplate" runat="server"><Template><dramcale:Calendar ID="dteReleaseDate" runat="server" /></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
</asp:Content>
