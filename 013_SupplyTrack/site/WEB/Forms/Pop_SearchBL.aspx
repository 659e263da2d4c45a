<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchBL" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdBLs" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column DataField="IdDocumentoTransporte" Visible="false" />
        <obougrid:Column DataField="Guia1" HeaderText="<%$ Resources:SupplyTrack, WayBillNumber %>" />
        <obougrid:Column DataField="TipoTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportType %>" />
        <obougrid:Column DataField="FechaSalida" HeaderText="<%$ Resources:SupplyTrack, DepartureDate %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
