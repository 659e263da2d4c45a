<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Public.SignInCOM" %>
<%-- SignInCOM: the portal's sign-in (?login=..&hash=..&auto=true signs in at once); login and password hash --%>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
    <table>
        <tr><td><asp:Label ID="lblLogin" runat="server" AssociatedControlID="txtLogin" /></td>
            <td><asp:TextBox ID="txtLogin" runat="server" /><asp:RequiredFieldValidator ID="vldTxtLogin" runat="server" ControlToValidate="txtLogin" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblHash" runat="server" AssociatedControlID="txtHash" /></td>
            <td><asp:TextBox ID="txtHash" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="vldTxtHash" runat="server" ControlToValidate="txtHash" Text="*" /></td></tr>
    </table>
    <asp:Label ID="lblError" runat="server" />
    <script type="text/javascript">
        function onChangePass() { }
        function onChangeLocation() { }
    </script>
</form>
</body>
</html>
