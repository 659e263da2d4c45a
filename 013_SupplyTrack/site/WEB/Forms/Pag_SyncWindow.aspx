<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Forms.Pag_SyncWindow" %>
<%-- Pag_SyncWindow (module 18): the synchronisation window: its last run and result. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
