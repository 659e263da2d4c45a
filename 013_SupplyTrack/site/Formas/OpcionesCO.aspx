<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.OpcionesCO" %>
<%-- OpcionesCO (module 23): a certificate of origin's options (?Id=): edit, print, attached images. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpPage" runat="server"><ContentTemplate>
    <asp:LinkButton ID="lnkModificar" Text="Modificar" runat="server" OnClick="lnkModificar_Click" />
    <asp:LinkButton ID="lnkImprimir" Text="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" OnClick="lnkImprimir_Click" />
    <asp:LinkButton ID="lnkImagenes" Text="Imagenes" runat="server" OnClick="lnkImagenes_Click" />
    <asp:CustomValidator ID="cust" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>
