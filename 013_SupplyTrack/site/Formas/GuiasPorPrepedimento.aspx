<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.GuiasPorPrepedimento" %>
<%-- GuiasPorPrepedimento (module 03). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdTraficos" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="Trafico" HeaderText="<%$ Resources:SupplyTrack, Trafico %>" />
            <asp:BoundColumn DataField="Factura" HeaderText="<%$ Resources:SupplyTrack, Bill %>" />
            <asp:BoundColumn DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
            <asp:BoundColumn DataField="Guia" HeaderText="<%$ Resources:SupplyTrack, WaybillNo %>" />
            <asp:BoundColumn DataField="TipoTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportType %>" />
            <asp:BoundColumn DataField="Codigo" HeaderText="<%$ Resources:SupplyTrack, Code %>" />
            <asp:BoundColumn DataField="ProveedorTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportSupplier %>" />
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:CustomValidator ID="custError" runat="server" />
</form>
</body>
</html>
