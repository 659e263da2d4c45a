<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ConceptosCostos" %>
<%-- ConceptosCostos (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="ConceptosEstructuraCostos" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" OnClick="btnNuevo_Click" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" CausesValidation="false" OnClick="btnClearFields_Click" />
    <asp:DropDownList ID="cboTipo" runat="server" />
    <asp:CompareValidator ID="compTipo" runat="server" ControlToValidate="cboTipo" ValueToCompare="-1" Operator="NotEqual" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameSpanish %>" /> <asp:TextBox ID="txtNombre" runat="server" />
    <asp:RequiredFieldValidator ID="reqNombre" runat="server" ControlToValidate="txtNombre" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameEnglish %>" /> <asp:TextBox ID="txtName" runat="server" />
    <asp:RequiredFieldValidator ID="reqName" runat="server" ControlToValidate="txtName" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescripcion" runat="server" ControlToValidate="txtDescripcion" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDescription" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescription" runat="server" ControlToValidate="txtDescription" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" OnClick="btnBuscar_Click" />
    <asp:Label ID="lblResultado" runat="server" />
    <div id="lblProceso" runat="server"></div>
    <table id="tblEncabezado" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdConceptos" runat="server" AutoGenerateColumns="false" DataKeyField="IdCatalogo" OnSelectedIndexChanged="grdConceptos_SelectedIndexChanged">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton Text="<%$ Resources:SupplyTrack, Select %>" runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Code %>" DataField="StringVar1" />
            <asp:TemplateColumn><ItemTemplate><%# DescripcionTipo(Eval("StringVar1")) %></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Activo" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
        </Columns>
    </asp:DataGrid>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</form>
</body>
</html>
