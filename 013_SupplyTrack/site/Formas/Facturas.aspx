<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.Facturas" %>
<%-- Facturas (module 10): the invoices' redirector; it sends to the purchase, sale or SCM invoice page by type. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
