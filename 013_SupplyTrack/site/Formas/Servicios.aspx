<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.Servicios" %>
<%-- Servicios (module 21). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:ValidationSummary ID="valServicios" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="updData" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblRazonSocial" runat="server" />
    <asp:DropDownList ID="cboTipoTransporte" runat="server" />
    <asp:CompareValidator ID="compTipoTransporte" runat="server" ControlToValidate="cboTipoTransporte" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Ejecutivo %>" /> <asp:TextBox ID="txtEjecutivo" runat="server" />
    <asp:RequiredFieldValidator ID="reqEjecutivo" runat="server" ControlToValidate="txtEjecutivo" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Telephone %>" /> <asp:TextBox ID="txtTelefono" runat="server" />
    <asp:RequiredFieldValidator ID="reqTelefono" runat="server" ControlToValidate="txtTelefono" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EMail %>" /> <asp:TextBox ID="txtEmail" runat="server" />
    <asp:RequiredFieldValidator ID="reqEmail" runat="server" ControlToValidate="txtEmail" />
    <asp:RegularExpressionValidator ID="regEmail" runat="server" ControlToValidate="txtEmail" ValidationExpression=".*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <input type="hidden" id="txtIdServicio" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <input type="hidden" id="txtBusqueda" runat="server" />
    <asp:Label ID="lblResultado" runat="server" />
    <asp:UpdatePanel ID="updGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblServices" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdServicios" runat="server" OnSelectedIndexChanged="grdServicios_SelectedIndexChanged" AutoGenerateColumns="false" AllowPaging="true">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="TipoTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportType %>" />
            <asp:BoundColumn DataField="Ejecutivo" HeaderText="<%$ Resources:SupplyTrack, Ejecutivo %>" />
            <asp:BoundColumn DataField="Telefono" HeaderText="<%$ Resources:SupplyTrack, Telephone %>" />
            <asp:BoundColumn DataField="Email" HeaderText="<%$ Resources:SupplyTrack, EMail %>" />
            <asp:BoundColumn Visible="false" DataField="IdServicio" />
            <asp:BoundColumn Visible="false" DataField="IdTipoTransporte" />
            <asp:BoundColumn DataField="Activo" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
        </Columns>
    </asp:DataGrid>
</form>
</body>
</html>
