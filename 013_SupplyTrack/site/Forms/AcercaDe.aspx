<%@ Page Language="C#" AutoEventWireup="true" Inherits="MiroTix.Forms.AcercaDe" %>
<%-- AcercaDe (module 02): the "about" page; its code fills nothing, its two cells are the page's frame. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <table><tr>
        <td id="tdCeldaIzq" runat="server"></td>
        <td id="tdCeldaDer" runat="server"></td>
    </tr></table>
</form>
</body>
</html>
