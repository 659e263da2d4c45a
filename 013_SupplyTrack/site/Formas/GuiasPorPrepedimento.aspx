<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.GuiasPorPrepedimento" %>
<%-- GuiasPorPrepedimento (module 03). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <input type="button" id="btnClose" runat="server" />
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdTraficos" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:CustomValidator ID="custError" runat="server" />
</form>
</body>
</html>
