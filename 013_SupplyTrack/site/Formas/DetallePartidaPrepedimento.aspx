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
        <asp:BoundColumn DataField="IdDetallePrepedimento" />
        <asp:BoundColumn DataField="IdFactura" />
        <asp:HyperLinkColumn DataTextField="NumeroFactura" DataNavigateUrlField="IdFactura" DataNavigateUrlFormatString="Facturas.aspx?TipoFactura=TipoFactura&amp;IdFactura={0}" Target="_blank" />
        <asp:BoundColumn DataField="Item" />
        <asp:BoundColumn DataField="Fraccion" />
        <asp:BoundColumn DataField="Parte" />
        <asp:BoundColumn DataField="Descripcion" />
        <asp:BoundColumn DataField="PaisOrigen" />
        <asp:BoundColumn DataField="CertificadoOrigen" />
        <asp:BoundColumn DataField="CantidadUMC" />
        <asp:BoundColumn DataField="UMC" />
        <asp:BoundColumn DataField="CantidadUMT" />
        <asp:BoundColumn DataField="UMT" />
        <asp:BoundColumn DataField="PrecioUnitario" />
        <asp:BoundColumn DataField="ImporteUSD" />
        <asp:BoundColumn DataField="ValorComercial" />
        <asp:BoundColumn DataField="ValorAduana" />
        <asp:BoundColumn DataField="ValorAgregado" />
        <asp:BoundColumn DataField="Tasa" />
        <asp:BoundColumn DataField="Seccion" />
        <asp:BoundColumn DataField="TipoFactura" />
      </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="custError" runat="server" />
</form>
</body>
</html>
