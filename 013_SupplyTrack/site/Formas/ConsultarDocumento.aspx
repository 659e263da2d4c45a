<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ConsultarDocumento" %>
<%-- ConsultarDocumento (module 22): documents, images and record keeping page --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblTitulo" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblNumero" runat="server" />
    <asp:TextBox ID="txtClave" runat="server" />
    <asp:RequiredFieldValidator ID="reqEstado" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtClave" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:DataGrid ID="grdDocumento" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnSelectedIndexChanged="grdDocumento_SelectedIndexChanged">
        <Columns>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, ReferenceId %>" DataField="IDREFERENCIA" />
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" Text='<%# Eval("REFERENCIA") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="DESCRIPCION" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        </Columns>
    </asp:DataGrid>
</form>
</body>
</html>
