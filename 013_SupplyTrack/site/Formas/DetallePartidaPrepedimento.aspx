<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.DetallePartidaPrepedimento" %>
<%-- DetallePartidaPrepedimento (module 03). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <input type="button" id="btnCerrar" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdDetalles" runat="server" OnItemDataBound="grdDetalles_ItemDataBound" />
    <asp:CustomValidator ID="custError" runat="server" />
</form>
</body>
</html>
