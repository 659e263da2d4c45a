<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Test.TransferPedimentoCompleto" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
    <asp:TextBox ID="Pedimento" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Pedimento" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" /> <asp:TextBox ID="Patente" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Pedimento" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Aduana %>" /> <asp:TextBox ID="Aduana" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="Pedimento" Text="*" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Label ID="lbltransferencia" runat="server" />
    <asp:Button ID="Button1" Text="Transfer" runat="server" OnClick="Button1_Click" />
</form>
</body>
</html>
