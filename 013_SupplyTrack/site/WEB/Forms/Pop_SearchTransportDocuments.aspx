<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchTransportDocuments" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchTransportDocuments: the company's rows its opener's search control asks for (filtered by the number typed); the chosen row hands back its IdDocumentoTransporte. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdResults" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column DataField="IdDocumentoTransporte" Visible="false" />
        <obougrid:Column DataField="Guia1" HeaderText="<%$ Resources:SupplyTrack, WayBillNumber %>" />
        <obougrid:Column DataField="FechaSalida" HeaderText="<%$ Resources:SupplyTrack, DepartureDate %>" />
        <obougrid:Column DataField="TipoTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportType %>" />
        <obougrid:Column DataField="ProveedorTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportSupplier %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
