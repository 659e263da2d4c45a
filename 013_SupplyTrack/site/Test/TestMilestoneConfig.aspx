<%-- Milestone configuration test: for a user authenticated by the query string (TestPage). --%>
<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Test.TestMilestoneConfig" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
    <asp:FileUpload ID="fupInputFile" runat="server" />
    <asp:Button ID="btnProcess" Text="<%$ Resources:SupplyTrack, Process %>" runat="server" />
    <asp:Label ID="lblResult" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UserMap %>" /> <asp:TextBox ID="txtUserMap" runat="server" />
    <asp:Literal ID="litOutput" runat="server" />
</form>
</body>
</html>
