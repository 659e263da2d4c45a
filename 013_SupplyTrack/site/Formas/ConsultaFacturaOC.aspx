<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ConsultaFacturaOC" %>
<%-- ConsultaFacturaOC (module 08) --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="ConsultaPorParte" runat="server">
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdOrdenCompra" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdOrdenCompra_SelectedIndexChanged">
        <Columns>
            <asp:ButtonColumn CommandName="Select" DataTextField="Numero" />
            <asp:BoundColumn Visible="false" DataField="IdOrden" />
            <asp:BoundColumn DataField="Numero" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
            <asp:BoundColumn DataField="FechaOrden" HeaderText="<%$ Resources:SupplyTrack, OrderDate %>" />
            <asp:BoundColumn DataField="FechaEntrega" HeaderText="<%$ Resources:SupplyTrack, DeliveryDate %>" />
            <asp:BoundColumn DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            <asp:BoundColumn DataField="FormaPago" HeaderText="<%$ Resources:SupplyTrack, PaymentForm %>" />
            <asp:BoundColumn DataField="Ubicacion" HeaderText="<%$ Resources:SupplyTrack, Location %>" />
            <asp:BoundColumn DataField="Incoterm" HeaderText="<%$ Resources:SupplyTrack, Incoterm %>" />
            <asp:BoundColumn DataField="Comprador" HeaderText="<%$ Resources:SupplyTrack, Buyer %>" />
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblMensajes" runat="server" />
<script type="text/javascript">
// The chosen order back in the opener's boxes named by the query: its number in Ctl's, its id in Ctl2's
function SetValue(idOrden, numero, ventana) {
    var query = new URLSearchParams(location.search), opener = window.opener.document;
    function box(id) { return id && (opener.getElementById(id) || opener.querySelector('[id$="' + id + '"]')); }
    if (box(query.get('Ctl'))) box(query.get('Ctl')).value = numero;
    if (box(query.get('Ctl2'))) box(query.get('Ctl2')).value = idOrden;
    window.close();
}
</script>
</form>
</body>
</html>
