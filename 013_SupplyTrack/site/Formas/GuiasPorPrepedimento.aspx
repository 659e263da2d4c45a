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
            <asp:BoundColumn DataField="Trafico" />
            <asp:BoundColumn DataField="Factura" />
            <asp:BoundColumn DataField="Proveedor" />
            <asp:BoundColumn DataField="Guia" />
            <asp:BoundColumn DataField="TipoTransporte" />
            <asp:BoundColumn DataField="Codigo" />
            <asp:BoundColumn DataField="ProveedorTransporte" />
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:CustomValidator ID="custError" runat="server" />
</form>
</body>
</html>
