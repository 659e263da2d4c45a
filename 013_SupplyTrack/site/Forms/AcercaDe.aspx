<%@ Page Language="C#" AutoEventWireup="true" Inherits="MiroTix.Forms.AcercaDe" %>
<%-- AcercaDe (module 02): the "about" page; its code fills nothing: its two cells name the product and the site's version
     (the version of the program's assembly). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <table><tr>
        <td id="tdCeldaIzq" runat="server">SupplyTrack</td>
        <td id="tdCeldaDer" runat="server"><%= typeof(MiroTix.Forms.AcercaDe).Assembly.GetName().Version %></td>
    </tr></table>
</form>
</body>
</html>
