<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.OrdenesCompra" %>
<%-- OrdenesCompra (module 08): the order form ConsultaOrdenesCompra's New opens (TipoOrden=C|V): the header stored, then its
     lines (the part picked in ConsultarParteOC?win=OC, which hands it to SetValueOC) added and removed; the pages' links
     to an order (TipoOrden=..&IdOrden=N) show it as DetalleOrdenCompra.aspx does. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Label ID="lblTitulo" runat="server" /></h3>
    <input type="hidden" id="txtIdOrden" runat="server" />
    <table>
        <tr><td><asp:Label ID="lblProveedorCliente" runat="server" /></td><td><asp:DropDownList ID="cmbProveedor" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderNumber %>" /></td><td><asp:TextBox ID="txtNumeroOrden" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreationDate %>" /></td><td><asp:TextBox ID="txtFechaCreacion" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliveryDate %>" /></td><td><asp:TextBox ID="txtFechaEntrega" runat="server" /></td></tr>
        <tr><td><%= LocRM.GetString("Moneda") %></td><td><asp:DropDownList ID="cmbMoneda" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentTerms %>" /></td><td><asp:DropDownList ID="cmbFormaPago" runat="server" /></td></tr>
        <tr><td><%= LocRM.GetString("Incoterm") %></td><td><asp:DropDownList ID="cmbIncoterm" runat="server" /></td></tr>
        <tr><td><%= LocRM.GetString("Ubicacion") %></td><td><asp:DropDownList ID="cmbUbicacion" runat="server" /></td></tr>
        <tr><td><%= LocRM.GetString("Observaciones") %></td><td><asp:TextBox ID="txtObservaciones" runat="server" TextMode="MultiLine" /></td></tr>
    </table>
    <asp:Button ID="btnGuardar" Text="<%$ Resources:SupplyTrack, Save %>" runat="server" OnClick="btnGuardar_Click" />
    <asp:Panel ID="pnlDetalle" runat="server">
        <table>
            <tr><td><%= LocRM.GetString("Item") %></td><td><asp:TextBox ID="txtItem" runat="server" /></td></tr>
            <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /></td><td><asp:TextBox ID="txtNumeroParte" runat="server" />
                <input type="button" id="btnPartes" value="..." runat="server" />
                <input type="hidden" id="txtIdParte" runat="server" /><input type="hidden" id="txtIdUMC" runat="server" /><input type="hidden" id="txtIdUMP" runat="server" /></td></tr>
            <tr><td><%= LocRM.GetString("Descripcion") %></td><td><asp:TextBox ID="txtDescripcion" runat="server" ReadOnly="true" /></td></tr>
            <tr><td><%= LocRM.GetString("Cantidad") %></td><td><asp:TextBox ID="txtCantidad" runat="server" /></td></tr>
            <tr><td><%= LocRM.GetString("PrecioUnitario") %></td><td><asp:TextBox ID="txtPrecioUnitario" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnAgregar" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAgregar_Click" />
        <asp:DataGrid ID="grdDetalle" runat="server" AutoGenerateColumns="false" DataKeyField="IdPartesXOrdenCompra" OnDeleteCommand="grdDetalle_DeleteCommand">
            <Columns>
                <asp:BoundColumn DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
                <asp:BoundColumn DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
                <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
                <asp:BoundColumn DataField="CantidadOrdenada" HeaderText="<%$ Resources:SupplyTrack, OrderedQuantity %>" />
                <asp:BoundColumn DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
                <asp:ButtonColumn CommandName="Delete" Text="<%$ Resources:SupplyTrack, Delete %>" />
            </Columns>
        </asp:DataGrid>
    </asp:Panel>
    <asp:Label ID="lblMensajes" runat="server" />
<script type="text/javascript">
// The part ConsultarParteOC (win=OC) picked: its id, number, description, price, units and item, into the line's boxes
function SetValueOC(idParte, descParte, precio, idUMP, idUMC, item, win, numeroParte) {
    stControl('<%= txtIdParte.ClientID %>').value = idParte;
    stControl('<%= txtNumeroParte.ClientID %>').value = numeroParte || '';
    stControl('<%= txtDescripcion.ClientID %>').value = descParte;
    stControl('<%= txtPrecioUnitario.ClientID %>').value = precio;
    stControl('<%= txtIdUMP.ClientID %>').value = idUMP;
    stControl('<%= txtIdUMC.ClientID %>').value = idUMC;
    if (item && item != '0') stControl('<%= txtItem.ClientID %>').value = item;
}
</script>
</asp:Content>
