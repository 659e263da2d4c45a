<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ConsultarTraficosSinPrepedimento" %>
<%-- ConsultarTraficosSinPrepedimento (module 03). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdTraficos" runat="server" AutoGenerateColumns="false" DataKeyField="IdTrafico" OnSelectedIndexChanged="grdTraficos_SelectedIndexChanged">
        <Columns>
            <asp:BoundColumn DataField="Trafico" Visible="false" />
            <asp:ButtonColumn DataTextField="NumeroFactura" CommandName="Select" />
            <asp:BoundColumn DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:dd/MM/yyyy}" />
            <asp:BoundColumn DataField="Entidad" HeaderText="<%$ Resources:SupplyTrack, Entity %>" />
        </Columns>
    </asp:DataGrid>
    <table id="Table" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:CustomValidator ID="custError" runat="server" />
</form>
</body>
</html>
