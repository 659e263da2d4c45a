<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.AgregarIdentificadores" %>
<%-- AgregarIdentificadores (module 20): customs catalogue page --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
<script src="../WEB/Resources/Scripts/SupplyTrack.js" type="text/javascript"></script>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:DataGrid ID="grdIdentificadores" runat="server" DataKeyField="IdIdentificador" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="Clave" HeaderText="<%$ Resources:SupplyTrack, Clave %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Nivel" HeaderText="<%$ Resources:SupplyTrack, Level %>" />
            <asp:BoundColumn DataField="Complemento" HeaderText="<%$ Resources:SupplyTrack, Complement %>" />
            <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkImportacion" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkExportacion" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAgregar" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAgregar_Click" />
</form>
</body>
</html>
