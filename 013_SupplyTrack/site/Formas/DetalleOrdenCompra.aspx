<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Forms.DetalleOrdenCompra1" %>
<%-- DetalleOrdenCompra1 (module 08) --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <asp:Label ID="lblNumeroOrden" runat="server" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblProveedor" runat="server" />
    <asp:Label ID="lblCliente" runat="server" />
    <asp:Label ID="lblFechaCreacion" runat="server" />
    <asp:Label ID="lblFechaEntrega" runat="server" />
    <asp:Label ID="lblMoneda" runat="server" />
    <asp:Label ID="lblFormaPago" runat="server" />
    <asp:Label ID="lblIncoterm" runat="server" />
    <asp:Label ID="lblTipo" runat="server" />
    <asp:Label ID="lblUbicacion" runat="server" />
    <asp:Label ID="lblObservaciones" runat="server" />
    <div id="lblProceso" runat="server"></div>
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdDetalle" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <asp:BoundColumn DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
            <asp:BoundColumn DataField="FraccionPlanta" />
            <asp:BoundColumn DataField="FraccionProveedor" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="CantidadUMP" HeaderText="<%$ Resources:SupplyTrack, QuantityUMP %>" />
            <asp:BoundColumn DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" />
            <asp:BoundColumn DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
            <asp:BoundColumn DataField="UnidadM" />
            <asp:BoundColumn DataField="Departamento" />
            <asp:BoundColumn DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
            <asp:BoundColumn DataField="ParteProv" HeaderText="<%$ Resources:SupplyTrack, PartSupplier %>" />
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblError" runat="server" />
</form>
</body>
</html>
