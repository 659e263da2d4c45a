<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ConsultarEntidades" %>
<%-- ConsultarEntidades (module 21). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <table><tr id="trTitulo" runat="server"><td></td></tr></table>
    <table><tr id="trInterface" runat="server"><td></td></tr></table>
    <input type="button" id="lnkNuevo" value="<%$ Resources:SupplyTrack, New %>" runat="server" onclick="location.href='Entidades.aspx' + location.search" />
    <input type="button" id="lnkConsultar" value="<%$ Resources:SupplyTrack, Query %>" runat="server" onclick="location.href='Entidades.aspx' + location.search + '&Funcion=ConsultarEntidad1&OcultarCampos=Si&ConsultarEntidades='" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <asp:Label ID="LabelSubtitulo" runat="server" />
    <asp:Label ID="lblTitulo" runat="server" />
    <input type="button" id="btnNuevo" value="<%$ Resources:SupplyTrack, New %>" runat="server" onclick="location.href='Entidades.aspx' + location.search" />
    <input type="button" id="btnConsultar" value="<%$ Resources:SupplyTrack, Query %>" runat="server" onclick="location.href='Entidades.aspx' + location.search + '&Funcion=ConsultarEntidad1&OcultarCampos=Si&ConsultarEntidades='" />
    <asp:Label ID="lblError" runat="server" />
</form>
</body>
</html>
