<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ConsultarFacturasSinPrepedimento" %>
<%-- ConsultarFacturasSinPrepedimento (module 03). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdFacturas" runat="server" AutoGenerateColumns="false" DataKeyField="IdFactura" OnItemDataBound="grdFacturas_ItemDataBound" OnSelectedIndexChanged="grdFacturas_SelectedIndexChanged">
        <Columns>
            <asp:BoundColumn DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundColumn DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:d}" />
            <asp:BoundColumn DataField="Entidad" HeaderText="<%$ Resources:SupplyTrack, Entity %>" />
            <asp:BoundColumn DataField="Trafico" HeaderText="<%$ Resources:SupplyTrack, Trafico %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, COVE %>"><ItemTemplate>
                <asp:Label ID="lblStatusCOVE" runat="server" Visible="false" Text='<%# Eval("StatusCOVE") %>' />
                <asp:Label ID="lblRequestCOVE" runat="server" Visible="false" Text='<%# Eval("RequestCOVE") %>' />
                <asp:Label ID="lbleDocument" runat="server" Visible="false" Text='<%# Eval("eDocument") %>' />
                <asp:Label ID="lblIdFactura" runat="server" Visible="false" Text='<%# Eval("IdFactura") %>' />
                <asp:Label ID="lblForShow" runat="server" />
                <asp:Button ID="btnRequestCove" runat="server" Text="COVE" />
            </ItemTemplate></asp:TemplateColumn>
            <asp:ButtonColumn CommandName="Select" Text="&gt;" />
        </Columns>
    </asp:DataGrid>
    <table id="Table3" runat="server"><tr><td></td></tr></table>
    <asp:CustomValidator ID="custError" runat="server" EnableClientScript="false" />
    <asp:Label ID="lblMensajes" runat="server" />
<script type="text/javascript">
function RequestCove(idFactura, request) { __doPostBack('RequestCove', idFactura + '|' + request); }
</script>
</form>
</body>
</html>
