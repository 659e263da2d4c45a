<%-- External web services test: a file posted to each import service. --%>
<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Forms.WebServiceExternalTest" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
    <asp:FileUpload ID="FileUpload7" runat="server" />
    <asp:Button ID="Button8" runat="server" OnClick="Button8_Click" />
    <asp:Literal ID="Literal8" runat="server" />
    <asp:FileUpload ID="FileUpload1" runat="server" />
    <asp:Button ID="btnSO" Text="SO" runat="server" OnClick="btnSO_Click" />
    <asp:Literal ID="Literal1" runat="server" />
</form>
</body>
</html>
