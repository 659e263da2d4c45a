<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ConsultarUnidadN" %>
<%-- ConsultarUnidadN (module 08): the business units PopwinUnidadN opens --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="ConsultaUnidadN" runat="server">
    <asp:DataGrid ID="grdUnidadN" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Name %>"><ItemTemplate><a href="#" onclick="SetValue(this, '<%# Eval("IdCatalogo") %>'); return false;"><%# Eval("Nombre") %></a></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdCatalogo" />
        </Columns>
    </asp:DataGrid>
<script type="text/javascript">
// The chosen unit's name back in the opener's box named by the query's Ctl and its id in Ctl2's
function SetValue(link, id) {
    var query = new URLSearchParams(location.search), opener = window.opener.document;
    function box(id) { return id && (opener.getElementById(id) || opener.querySelector('[id$="' + id + '"]')); }
    if (box(query.get('Ctl'))) box(query.get('Ctl')).value = link.textContent.trim();
    if (box(query.get('Ctl2'))) box(query.get('Ctl2')).value = id;
    window.close();
}
</script>
</form>
</body>
</html>
