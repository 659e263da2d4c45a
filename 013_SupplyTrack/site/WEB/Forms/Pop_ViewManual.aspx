<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Forms.Pop_ViewManual" %>
<%-- Pop_ViewManual (module 02): ?IdManual=1 sends the browser to the basic user manual (DirSitio/Docs). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
</form>
</body>
</html>
