<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchContract" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchContract (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdContract" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdContrato" Visible="false" />
        <obougrid:Column DataField="Numero" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
        <obougrid:Column DataField="FechaInicial" HeaderText="<%$ Resources:SupplyTrack, InitialDate %>" />
        <obougrid:Column DataField="FechaFinal" HeaderText="<%$ Resources:SupplyTrack, FinalDate %>" />
        <obougrid:Column DataField="Comprador" HeaderText="<%$ Resources:SupplyTrack, Buyer %>" />
        <obougrid:Column DataField="Ubicacion" HeaderText="<%$ Resources:SupplyTrack, Location %>" />
      </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="DateTemplate" runat="server" />
</asp:Content>
