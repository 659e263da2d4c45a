<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.FacturasXPrepedimento" %>
<%-- FacturasXPrepedimento (module 10): the invoices of a pedimento (opened from Prepedimento). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdFacturas" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnItemDataBound="grdFacturas_ItemDataBound">
        <Columns>
            <asp:HyperLinkColumn DataTextField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" DataNavigateUrlField="IdFactura" DataNavigateUrlFormatString="Facturas.aspx?IdFactura={0}&amp;TipoFactura=TipoFactura" Target="_blank" />
            <asp:BoundColumn DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" />
            <asp:BoundColumn DataField="RFC" HeaderText="<%$ Resources:SupplyTrack, RFC %>" />
            <asp:BoundColumn DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:d}" />
            <asp:BoundColumn DataField="Incoterm" HeaderText="<%$ Resources:SupplyTrack, Incoterm %>" />
            <asp:BoundColumn DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            <asp:BoundColumn DataField="ValorFactura" HeaderText="<%$ Resources:SupplyTrack, ValorFactura %>" />
            <asp:BoundColumn DataField="FactorMoneda" HeaderText="<%$ Resources:SupplyTrack, CurrencyFactor %>" />
            <asp:BoundColumn DataField="ValorUSD" />
            <asp:BoundColumn DataField="ValorComercial" HeaderText="<%$ Resources:SupplyTrack, ValueCommercial %>" />
            <asp:BoundColumn DataField="ValorAduana" HeaderText="<%$ Resources:SupplyTrack, CustomValue %>" />
            <asp:BoundColumn DataField="TipoFactura" Visible="false" />
        </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
</form>
</body>
</html>
