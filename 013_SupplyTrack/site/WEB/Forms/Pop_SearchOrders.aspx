<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchOrders" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchOrders (module 08): the company's orders of the type its opener asks for (filtered by number); the chosen row hands back its IdOrden. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdOrders" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column DataField="IdOrden" Visible="false" />
        <obougrid:Column DataField="NumeroOrden" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
        <obougrid:Column DataField="Tipo" HeaderText="<%$ Resources:SupplyTrack, Type %>" />
        <obougrid:Column DataField="Incoterm" HeaderText="<%$ Resources:SupplyTrack, Incoterm %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
