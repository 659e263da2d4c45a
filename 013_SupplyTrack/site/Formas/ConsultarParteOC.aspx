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
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Part %>" DataField="IdParte" />
            <asp:BoundColumn DataField="DescParte" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, PlantTariffItem %>" DataField="FraccionPlanta" />
            <asp:BoundColumn DataField="NumeroParteXProveedor" HeaderText="<%$ Resources:SupplyTrack, SupplierPartNumber %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, UMC %>" DataField="IdUMC" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, UMP %>" DataField="IdUMP" />
            <asp:BoundColumn DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
            <asp:BoundColumn DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnNueva" Text="<%$ Resources:SupplyTrack, NewFem %>" runat="server" OnClick="btnNueva_Click" />
<script type="text/javascript">
// The chosen part back in the opener's box named by the query's Ctl (the supplier's number for Pr, the plant's for Pl, as its row shows them) and its id in Ctl2's
function SetValue(idParte, descParte, fraccion, numParteProveedor, idUMC, idUMP, vacio, tipoParte) {
    var query = new URLSearchParams(location.search), opener = window.opener.document, rows = document.getElementById('grdParte').rows;
    function box(id) { return id && (opener.getElementById(id) || opener.querySelector('[id$="' + id + '"]')); }
    for (var i = 1; i < rows.length; i++)
        if (rows[i].cells[1].textContent.trim() == idParte && box(query.get('Ctl'))) box(query.get('Ctl')).value = rows[i].cells[tipoParte == 'Pr' ? 4 : 0].textContent.trim();
    if (box(query.get('Ctl2'))) box(query.get('Ctl2')).value = idParte;
    window.close();
}
// The part chosen for an order's line (win=OC) back in the order form (OrdenesCompra's SetValueOC), with its number as its row shows it
function SetValueOC(idParte, descParte, precio, idUMP, idUMC, item, win) {
    var rows = document.getElementById('grdParte').rows, numeroParte = '';
    for (var i = 1; i < rows.length; i++)
        if (rows[i].cells[1].textContent.trim() == idParte) numeroParte = rows[i].cells[0].textContent.trim();
    window.opener.SetValueOC(idParte, descParte, precio, idUMP, idUMC, item, win, numeroParte);
    window.close();
}
</script>
</form>
</body>
</html>
