<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Test.LoadRuleValidation" %>
<%-- LoadRuleValidation (module 24, a test page): a file box and its button; the page signs its caller in from the
     query string (login, password, idEntityLogin, idCompanySite) as every TestPage does. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
    <asp:FileUpload ID="fupInputFile" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" />
    <asp:Literal ID="litOutput" runat="server" />
</form>
</body>
</html>
