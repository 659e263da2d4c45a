<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_FacturasManifestacionValor" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <obougrid:Grid ID="grdDatosFacturas" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="NumeroFactura" />
        <obougrid:Column DataField="FechaFactura" />
        <obougrid:Column DataField="Moneda" />
      </Columns>
    </obougrid:Grid>
    <obougrid:Grid ID="grdTotales" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="NumeroFactura" />
        <obougrid:Column DataField="Moneda" />
        <obougrid:Column DataField="Total" />
        <obougrid:Column DataField="TotalLetra" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
