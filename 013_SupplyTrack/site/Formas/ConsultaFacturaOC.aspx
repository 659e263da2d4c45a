<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ConsultaFacturaOC" %>
<%-- ConsultaFacturaOC (module 08) --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="ConsultaPorParte" runat="server">
    <input type="button" id="btnClose" runat="server" />
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdOrdenCompra" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdOrdenCompra_SelectedIndexChanged">
        <Columns>
            <asp:ButtonColumn CommandName="Select" DataTextField="Numero" />
            <asp:BoundColumn DataField="IdOrden" />
            <asp:BoundColumn DataField="Numero" />
            <asp:BoundColumn DataField="FechaOrden" />
            <asp:BoundColumn DataField="FechaEntrega" />
            <asp:BoundColumn DataField="Moneda" />
            <asp:BoundColumn DataField="FormaPago" />
            <asp:BoundColumn DataField="Ubicacion" />
            <asp:BoundColumn DataField="Incoterm" />
            <asp:BoundColumn DataField="Comprador" />
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblMensajes" runat="server" />
</form>
</body>
</html>
