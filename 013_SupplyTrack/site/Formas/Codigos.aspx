<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Forms.Codigos" %>
<%-- Codigos (module 21). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
<script src="../WEB/Resources/Scripts/SupplyTrack.js" type="text/javascript"></script>
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:Label ID="lblCodigos" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="udpFields" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblCatalogo" runat="server" />
    <asp:Label ID="lblNombreCatalogo" runat="server" />
    <table><tr id="trPais" runat="server"><td></td></tr></table>
    <asp:DropDownList ID="cboPais" runat="server" />
    <asp:CompareValidator ID="compPais" runat="server" ControlToValidate="cboPais" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Code %>" /> <asp:TextBox ID="txtCodigo" runat="server" />
    <asp:RequiredFieldValidator ID="reqCodigo" runat="server" ControlToValidate="txtCodigo" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameSpanish %>" /> <asp:TextBox ID="txtNombre" runat="server" />
    <asp:RequiredFieldValidator ID="reqNombre" runat="server" ControlToValidate="txtNombre" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescripcion" runat="server" ControlToValidate="txtDescripcion" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameEnglish %>" /> <asp:TextBox ID="txtName" runat="server" />
    <asp:RequiredFieldValidator ID="reqName" runat="server" ControlToValidate="txtName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDescription" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescription" runat="server" ControlToValidate="txtDescription" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" Checked="true" />
    <asp:Label ID="lblOfficialAnnex22" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OfficialAnnex22 %>" /> <asp:CheckBox ID="chkOfficialAnnex22" runat="server" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:ValidationSummary ID="valCatalogos" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="udpGrid" runat="server" OnLoad="udpGrid_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblResultado" runat="server" />
    <asp:DataGrid ID="grdCodigos" runat="server" OnSelectedIndexChanged="grdCodigos_SelectedIndexChanged" OnItemCreated="grdCodigos_ItemCreated" DataKeyField="IdCodigo" AutoGenerateColumns="false" AllowPaging="true">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Country %>" DataField="IdPais" />
            <asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn DataField="Codigo" HeaderText="<%$ Resources:SupplyTrack, Code %>" />
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Activo" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, OfficialAnnex22 %>" DataField="OfficialAnnex22" />
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblMsg" runat="server" />
    <asp:Label ID="lblTipo" runat="server" />
    <asp:RequiredFieldValidator ID="Requiredfieldvalidator2" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtDescripcion" />
</form>
</body>
</html>
