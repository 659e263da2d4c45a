<%-- Speed test: an empty page. --%>
<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Test.SpeedTest" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
