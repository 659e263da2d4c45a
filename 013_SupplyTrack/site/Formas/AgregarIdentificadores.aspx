<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.AgregarIdentificadores" %>
<%-- AgregarIdentificadores (module 20): customs catalogue page --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <input type="button" id="btnClose" runat="server" />
    <asp:DataGrid ID="grdIdentificadores" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAgregar" runat="server" OnClick="btnAgregar_Click" />
</form>
</body>
</html>
