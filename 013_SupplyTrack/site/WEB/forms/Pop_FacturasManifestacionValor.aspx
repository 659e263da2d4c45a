<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_FacturasManifestacionValor" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <obougrid:Grid ID="grdDatosFacturas" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
        <obougrid:Column DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" />
        <obougrid:Column DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
      </Columns>
    </obougrid:Grid>
    <obougrid:Grid ID="grdTotales" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
        <obougrid:Column DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
        <obougrid:Column DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
        <obougrid:Column DataField="TotalLetra" HeaderText="<%$ Resources:SupplyTrack, TotalInWords %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
