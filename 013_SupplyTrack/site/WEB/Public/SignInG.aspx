<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Public.SignInG" %>
<%-- SignInG: sign-in with login and password (?login=..&hash=..&auto=true signs in at once) --%>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
    <table>
        <tr><td><asp:Label ID="lblLogin" Text="<%$ Resources:SupplyTrack, User %>" runat="server" AssociatedControlID="txtLogin" /></td>
            <td><asp:TextBox ID="txtLogin" runat="server" /><asp:RequiredFieldValidator ID="vldTxtLogin" runat="server" ControlToValidate="txtLogin" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblHash" Text="<%$ Resources:SupplyTrack, Password %>" runat="server" AssociatedControlID="txtHash" /></td>
            <td><asp:TextBox ID="txtHash" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="vldTxtHash" runat="server" ControlToValidate="txtHash" Text="*" /></td></tr>
    </table>
    <asp:Label ID="lblError" runat="server" />
    <asp:Button ID="btnEnter" Text="<%$ Resources:SupplyTrack, Enter %>" runat="server" OnClick="btnEnter_Click" />
</form>
</body>
</html>
