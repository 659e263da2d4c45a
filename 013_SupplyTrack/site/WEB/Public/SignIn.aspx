<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Public.SignIn" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>SupplyTrack</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>SupplyTrack</h1>
        <table>
            <tr>
                <td><asp:Label ID="lblCompany" runat="server" AssociatedControlID="ddlCompany" Text="Compañía / Company" /></td>
                <td><asp:DropDownList ID="ddlCompany" runat="server" />
                    <asp:RequiredFieldValidator ID="vldDdlCompany" runat="server" ControlToValidate="ddlCompany" InitialValue="-1" ErrorMessage="*" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblLogin" runat="server" AssociatedControlID="txtLogin" Text="Usuario / Login" /></td>
                <td><asp:TextBox ID="txtLogin" runat="server" />
                    <asp:RequiredFieldValidator ID="vldTxtLogin" runat="server" ControlToValidate="txtLogin" ErrorMessage="*" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblHash" runat="server" AssociatedControlID="txtHash" Text="Contraseña / Password" /></td>
                <td><asp:TextBox ID="txtHash" runat="server" TextMode="Password" />
                    <asp:RequiredFieldValidator ID="vldTxtHash" runat="server" ControlToValidate="txtHash" ErrorMessage="*" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblCulture" runat="server" AssociatedControlID="ddlCulture" Text="Idioma / Language" /></td>
                <td><asp:DropDownList ID="ddlCulture" runat="server">
                        <asp:ListItem Value="en-US" Text="English" />
                        <asp:ListItem Value="es-MX" Text="Español" />
                    </asp:DropDownList></td>
            </tr>
        </table>
        <p><asp:Label ID="lblError" runat="server" ForeColor="Red" /></p>
        <asp:Button ID="btnEnter" runat="server" Text="Entrar / Sign in" OnClick="btnEnter_Click" />
    </form>
</body>
</html>
