<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.ReadImage" %>
<%-- ReadImage (module 22): documents, images and record keeping page --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
