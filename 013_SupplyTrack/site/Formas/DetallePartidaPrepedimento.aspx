<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.DetallePartidaPrepedimento" %>
<%-- DetallePartidaPrepedimento (module 03). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
<script src="../WEB/Resources/Scripts/SupplyTrack.js" type="text/javascript"></script>
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdDetalles" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnItemDataBound="grdDetalles_ItemDataBound">
      <Columns>
        <asp:BoundColumn Visible="false" DataField="IdDetallePrepedimento" />
        <asp:BoundColumn Visible="false" DataField="IdFactura" />
        <asp:HyperLinkColumn DataTextField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" DataNavigateUrlField="IdFactura" DataNavigateUrlFormatString="Facturas.aspx?TipoFactura=TipoFactura&amp;IdFactura={0}" Target="_blank" />
        <asp:BoundColumn DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <asp:BoundColumn DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
        <asp:BoundColumn DataField="Parte" HeaderText="<%$ Resources:SupplyTrack, Part %>" />
        <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:BoundColumn DataField="PaisOrigen" HeaderText="<%$ Resources:SupplyTrack, OriginCountry %>" />
        <asp:BoundColumn DataField="CertificadoOrigen" HeaderText="<%$ Resources:SupplyTrack, CertificateOfOrigin %>" />
        <asp:BoundColumn DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" />
        <asp:BoundColumn DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
        <asp:BoundColumn DataField="CantidadUMT" HeaderText="<%$ Resources:SupplyTrack, QtyUMT %>" />
        <asp:BoundColumn DataField="UMT" HeaderText="<%$ Resources:SupplyTrack, UMT %>" />
        <asp:BoundColumn DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
        <asp:BoundColumn DataField="ImporteUSD" HeaderText="<%$ Resources:SupplyTrack, AmountUSD %>" />
        <asp:BoundColumn DataField="ValorComercial" HeaderText="<%$ Resources:SupplyTrack, ValueCommercial %>" />
        <asp:BoundColumn DataField="ValorAduana" HeaderText="<%$ Resources:SupplyTrack, CustomValue %>" />
        <asp:BoundColumn DataField="ValorAgregado" HeaderText="<%$ Resources:SupplyTrack, ValueAdded %>" />
        <asp:BoundColumn DataField="Tasa" HeaderText="<%$ Resources:SupplyTrack, TaxRate %>" />
        <asp:BoundColumn DataField="Seccion" HeaderText="<%$ Resources:SupplyTrack, Section %>" />
        <asp:BoundColumn DataField="TipoFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceType %>" />
      </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="custError" runat="server" />
</form>
</body>
</html>
