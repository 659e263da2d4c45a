<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ConsultarParteOC" %>
<%-- ConsultarParteOC (module 08) --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="ConsultaPorParte" runat="server">
    <div id="h1Titulo" runat="server"></div>
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:DataGrid ID="grdParte" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdParte_SelectedIndexChanged">
        <Columns>
            <asp:ButtonColumn CommandName="Select" DataTextField="NumeroParteCompania" />
            <asp:BoundColumn DataField="IdParte" />
            <asp:BoundColumn DataField="DescParte" />
            <asp:BoundColumn DataField="FraccionPlanta" />
            <asp:BoundColumn DataField="NumeroParteXProveedor" />
            <asp:BoundColumn DataField="IdUMC" />
            <asp:BoundColumn DataField="IdUMP" />
            <asp:BoundColumn DataField="PrecioUnitario" />
            <asp:BoundColumn DataField="Item" />
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnNueva" runat="server" OnClick="btnNueva_Click" />
</form>
</body>
</html>
