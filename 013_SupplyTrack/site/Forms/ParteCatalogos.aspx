<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Forms.ParteCatalogos" %>
<%-- ParteCatalogos (module 07): the catalogue entries of a part (IdParte) in a domain (IdDominio: 28 the business units,
     else the internal warehouses); Apply relates the entry picked, Delete removes the ticked ones. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="Form1" runat="server">
    <asp:Label ID="lblEncabezado" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" onclick="window.close();" />
    <div id="divCatalogos" runat="server">
        <div id="lblNombreCat" runat="server"></div>
        <asp:Button ID="btnCerrarCat" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClick="btnCerrarCat_Click" CausesValidation="false" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameSpanish %>" /> <asp:TextBox ID="txtNomCatEs" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameEnglish %>" /> <asp:TextBox ID="txtNomCatEn" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDesCatEs" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDesCatEn" runat="server" />
        <asp:Button ID="btnOK" Text="OK" runat="server" OnClick="btnOK_Click" CausesValidation="false" />
        <asp:Label ID="lblMensajes" runat="server" />
    </div>
    <asp:Label ID="lblCatalogo" runat="server" />
    <asp:DropDownList ID="cmbCatalogos" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbCatalogos_SelectedIndexChanged" />
    <input type="button" id="btnCatalogos" value="<%$ Resources:SupplyTrack, Catalogs %>" runat="server" />
    <asp:RangeValidator ID="ranCatalogo" runat="server" ControlToValidate="cmbCatalogos" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <input type="hidden" id="txtIdCatalogo" runat="server" />
    <asp:Label ID="lblCodigo" runat="server" />
    <asp:Label ID="lblSiglas" runat="server" />
    <asp:CustomValidator ID="cusError" runat="server" />
    <asp:ValidationSummary ID="valErrores" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnEliminar" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnEliminar_Click" CausesValidation="false" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdCatalogos" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn Visible="false" DataField="IdCatalogo" />
            <asp:BoundColumn DataField="Codigo" HeaderText="<%$ Resources:SupplyTrack, Code %>" />
            <asp:BoundColumn DataField="Siglas" />
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:TemplateColumn><ItemTemplate> <asp:CheckBox ID="chkSeleccionar" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
</form>
</body>
</html>
