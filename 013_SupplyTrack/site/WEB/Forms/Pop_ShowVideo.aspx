<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Forms.Pop_ShowVideo" %>
<%-- Pop_ShowVideo (module 02): plays the help video named by ?video= (the help videos index opens it). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="FormVideos" runat="server">
    <video controls="controls" src="<%: Request.QueryString["video"] %>"></video>
</form>
</body>
</html>
