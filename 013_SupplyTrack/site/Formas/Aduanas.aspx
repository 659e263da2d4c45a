<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.Aduanas" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%-- Aduanas (module 20): customs catalogue page --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="frmAduanas" runat="server">
<script src="../WEB/Resources/Scripts/SupplyTrack.js" type="text/javascript"></script>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpPage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" CausesValidation="false" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="cboPais" runat="server" />
    <asp:CompareValidator ID="compPais" runat="server" ControlToValidate="cboPais" Operator="NotEqual" ValueToCompare="-1" />
    <input type="hidden" id="txtIdAduana" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Clave %>" /> <asp:TextBox ID="txtClave" runat="server" />
    <asp:RequiredFieldValidator ID="reqClave" runat="server" ControlToValidate="txtClave" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameSpanish %>" /> <asp:TextBox ID="txtNombre" runat="server" />
    <asp:RequiredFieldValidator ID="reqNombre" runat="server" ControlToValidate="txtNombre" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameEnglish %>" /> <asp:TextBox ID="txtName" runat="server" />
    <asp:RequiredFieldValidator ID="reqName" runat="server" ControlToValidate="txtName" />
    <asp:DataGrid ID="grdPuertos" runat="server" AutoGenerateColumns="false" OnItemCreated="grdPuertos_ItemCreated">
        <Columns>
            <asp:BoundColumn DataField="Codigos" HeaderText="<%$ Resources:SupplyTrack, Codes %>" />
            <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtPais" runat="server" Text='<%# Eval("Pais") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtEdo" runat="server" Text='<%# Eval("Estado") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtCd" runat="server" Text='<%# Eval("Ciudad") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtPuerto" runat="server" Text='<%# Eval("Puerto") %>' /><asp:TextBox ID="txtHdnIdPuerto" runat="server" style="display:none" /> <input type="button" id="btnPuerto" runat="server" value="<%$ Resources:SupplyTrack, Search %>" onclick="BuscarPuerto(this.parentNode)" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:LinkButton ID="lnkAgregar" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="lnkAgregar_Click" CausesValidation="false" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" Checked="true" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:Label ID="lblResultado" runat="server" />
    <table id="tblAduanas" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdAduanas" runat="server" AutoGenerateColumns="false" DataKeyField="IdAduana" AllowPaging="true" AllowSorting="true" OnSelectedIndexChanged="grdAduanas_SelectedIndexChanged" OnItemCreated="grdAduanas_ItemCreated">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Country %>" DataField="IdPais" />
            <asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" SortExpression="Pais" />
            <asp:BoundColumn DataField="Clave" HeaderText="<%$ Resources:SupplyTrack, Clave %>" SortExpression="Clave" />
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" SortExpression="Nombre" />
            <asp:BoundColumn DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" SortExpression="Name" />
            <asp:BoundColumn DataField="Activo" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
            <asp:TemplateColumn><ItemTemplate><asp:HyperLink runat="server" NavigateUrl='<%# Eval("Clave", "Aduanas.aspx?Aduana={0}") %>' /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <div id="lblProceso" runat="server"></div>
<script type="text/javascript">
function BuscarPuerto(cell) {
    var row = cell.parentNode, box = function (id) { return row.querySelector('[name$="$' + id + '"]').id; };
    OrigenesDestinos('Puerto=' + encodeURIComponent(document.getElementById(box('txtPuerto')).value) + '&ctlDestino=' + box('txtHdnIdPuerto')
        + '&ctlPais=' + box('txtPais') + '&ctlEstado=' + box('txtEdo') + '&ctlCiudad=' + box('txtCd') + '&ctlPuerto=' + box('txtPuerto'));
}
</script>
</form>
</body>
</html>
