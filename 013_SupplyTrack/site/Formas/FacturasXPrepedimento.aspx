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
            <asp:HyperLinkColumn DataTextField="NumeroFactura" DataNavigateUrlField="IdFactura" DataNavigateUrlFormatString="Facturas.aspx?IdFactura={0}&amp;TipoFactura=TipoFactura" Target="_blank" />
            <asp:BoundColumn DataField="RazonSocial" />
            <asp:BoundColumn DataField="RFC" />
            <asp:BoundColumn DataField="FechaFactura" DataFormatString="{0:d}" />
            <asp:BoundColumn DataField="Incoterm" />
            <asp:BoundColumn DataField="Moneda" />
            <asp:BoundColumn DataField="ValorFactura" />
            <asp:BoundColumn DataField="FactorMoneda" />
            <asp:BoundColumn DataField="ValorUSD" />
            <asp:BoundColumn DataField="ValorComercial" />
            <asp:BoundColumn DataField="ValorAduana" />
            <asp:BoundColumn DataField="TipoFactura" Visible="false" />
        </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
</form>
</body>
</html>
