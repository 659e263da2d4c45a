<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.Destinos" %>
<%-- Destinos (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <%-- UNKNOWN TYPE WEB.Sections.PageLayout pageContent --%>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="cboPais" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboPais_SelectedIndexChanged" />
    <asp:CompareValidator ID="compPais" runat="server" ControlToValidate="cboPais" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:DropDownList ID="cboEstado" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboEstado_SelectedIndexChanged" />
    <asp:CompareValidator ID="compEstado" runat="server" ControlToValidate="cboEstado" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <asp:DropDownList ID="cboCiudad" runat="server" />
    <asp:CompareValidator ID="compCiudad" runat="server" ControlToValidate="cboCiudad" Operator="DataTypeCheck" Type="String" />
    LOCODE <asp:TextBox ID="txtLOCODE" runat="server" />
    <div id="Label1" runat="server"></div>
    IATA <asp:TextBox ID="txtIATA" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameSpanish %>" /> <asp:TextBox ID="txtNombre" runat="server" />
    <asp:RequiredFieldValidator ID="reqNombre" runat="server" ControlToValidate="txtNombre" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameEnglish %>" /> <asp:TextBox ID="txtName" runat="server" />
    <asp:RequiredFieldValidator ID="reqName" runat="server" ControlToValidate="txtName" />
    <asp:Label ID="lblLatitud" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Latitud %>" /> <asp:TextBox ID="txtLatitud" runat="server" />
    <asp:RegularExpressionValidator ID="ValidatxtLatitud" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtLatitud" ValidationExpression=".*" />
    <asp:Label ID="lblLongitud" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Longitud %>" /> <asp:TextBox ID="txtLongitud" runat="server" />
    <asp:RegularExpressionValidator ID="ValidatxtLongitud" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtLongitud" ValidationExpression=".*" />
    <div id="Label3" runat="server"></div>
    <table><tr><td id="tdfunciones" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OfficialFunctions %>" /> <asp:CheckBoxList ID="chklFuncionesOficiales" runat="server" />
    <table><tr><td id="tdfuncionesvalidator" runat="server"></td></tr></table>
    <asp:CustomValidator ID="custFuncionesOficiales" runat="server" />
    <div id="Label2" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnregisteredFunctions %>" /> <asp:CheckBoxList ID="chklFuncionesSinRegistro" runat="server" />
    <asp:CustomValidator ID="custFuncionesSinRegistro" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:ValidationSummary ID="valTabulador" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" OnClick="btnBuscar_Click" />
    <asp:Label ID="lblResultado" runat="server" />
    <div id="lblProceso" runat="server"></div>
    <div id="EncabezadoGrid" runat="server"></div>
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdDestinos" runat="server" OnSelectedIndexChanged="grdDestinos_SelectedIndexChanged" AutoGenerateColumns="false" DataKeyField="IdDestino">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Country %>" DataField="IdPais" />
            <asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, State %>" DataField="IdEstado" />
            <asp:BoundColumn DataField="Estado" HeaderText="<%$ Resources:SupplyTrack, State %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, City %>" DataField="IdCiudad" />
            <asp:BoundColumn DataField="Ciudad" HeaderText="<%$ Resources:SupplyTrack, City %>" />
            <asp:BoundColumn DataField="LOCODE" HeaderText="<%$ Resources:SupplyTrack, LOCODE %>" />
            <asp:BoundColumn DataField="IATA" />
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="Activo" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
            <asp:BoundColumn DataField="Latitud" HeaderText="<%$ Resources:SupplyTrack, Latitud %>" />
            <asp:BoundColumn DataField="Longitud" HeaderText="<%$ Resources:SupplyTrack, Longitud %>" />
        </Columns>
    </asp:DataGrid>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <asp:HiddenField ID="hdnIdPais" runat="server" />
    <asp:HiddenField ID="hdnPuerto" runat="server" />
<script type="text/javascript">
function ColspanError() {
    var cell = document.querySelector('[id$="tdfuncionesvalidator"]'), row = document.querySelector('[id$="tdfunciones"]').parentNode;
    cell.colSpan = row.cells.length;
}
</script>
</asp:Content>
