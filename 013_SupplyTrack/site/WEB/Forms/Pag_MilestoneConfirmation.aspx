<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Forms.Pag_MilestoneConfirmation" %>
<%-- Pag_MilestoneConfirmation (module 18): the milestone confirmation landing page (the code only builds its URL). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
