<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Forms.Catalogos" %>
<%-- Catalogos (module 07): the entries of a catalogue domain (IdDominio); an entry added (names and descriptions in Spanish
     and English) goes back to the opener's txtIdCatalogo when it asks (ActCatalogo=2, ParteCatalogos), or posts back the opener's
     catalogue button (ctlReturn, the package popups' catalogue buttons, which open it at Formas/Catalogos.aspx). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <asp:Label ID="lblNomCatEs" runat="server" AssociatedControlID="txtNomCatEs" /> <asp:TextBox ID="txtNomCatEs" runat="server" /><br />
    <asp:Label ID="lblNomCatEn" runat="server" AssociatedControlID="txtNomCatEn" /> <asp:TextBox ID="txtNomCatEn" runat="server" /><br />
    <asp:Label ID="lblDesCatEs" runat="server" AssociatedControlID="txtDesCatEs" /> <asp:TextBox ID="txtDesCatEs" runat="server" /><br />
    <asp:Label ID="lblDesCatEn" runat="server" AssociatedControlID="txtDesCatEn" /> <asp:TextBox ID="txtDesCatEn" runat="server" /><br />
    <asp:Button ID="btnOK" Text="OK" runat="server" OnClick="btnOK_Click" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:DataGrid ID="grdCatalogos" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn Visible="false" DataField="IdCatalogo" />
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
        </Columns>
    </asp:DataGrid>
</form>
</body>
</html>
