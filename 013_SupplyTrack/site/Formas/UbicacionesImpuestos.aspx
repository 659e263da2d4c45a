<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.UbicacionesImpuestos" %>
<%-- UbicacionesImpuestos (module 20): customs catalogue page --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" />
    <asp:Button ID="btnCerrar" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <input type="hidden" id="txtDatosGenerales" runat="server" />
    <asp:Label ID="lblUbicacion" runat="server" />
    <asp:DropDownList ID="cmbAnexos" runat="server" OnSelectedIndexChanged="cmbAnexos_SelectedIndexChanged" />
    <asp:Button ID="btnEditTaxes" Text="<%$ Resources:SupplyTrack, EditTaxes %>" runat="server" OnClick="Unnamed1_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Default %>" /> <asp:CheckBox ID="chkDefault" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" />
    <asp:Label ID="lblMensajes" runat="server" />
    <table id="tblEncabezado" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdImpuestoUbicacion" runat="server" OnPageIndexChanged="grdImpuestoUbicacion_PageIndexChanged" OnItemDataBound="grdImpuestoUbicacion_ItemDataBound" OnSelectedIndexChanged="grdImpuestoUbicacion_SelectedIndexChanged" OnUpdateCommand="grdImpuestoUbicacion_UpdateCommand" AutoGenerateColumns="false">
        <Columns>
            <asp:ButtonColumn CommandName="Select" Text="&gt;" />
            <asp:BoundColumn Visible="false" DataField="IdTax" />
            <asp:BoundColumn DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="Rate" HeaderText="<%$ Resources:SupplyTrack, Rate %>" />
            <asp:BoundColumn DataField="TaxOverTax" Visible="false" />
            <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkTaxOverTax" runat="server" Enabled="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Default %>" /> <asp:CheckBox ID="chkDefault" runat="server" Enabled="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnDelete" runat="server" CommandName="Update" Text="X" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="custError" runat="server" Text="*" />
    <input type="text" id="Text1" runat="server" />
    <input type="text" id="Text2" runat="server" />
    <asp:CheckBox ID="CheckBox1" runat="server" />
    <asp:CheckBox ID="CheckBox2" runat="server" />
    <table id="Table3" runat="server"><tr><td></td></tr></table>
    <div id="Div5" runat="server"></div>
    <asp:TextBox ID="Textbox3" runat="server" />
    <asp:TextBox ID="Textbox4" runat="server" />
    <asp:CheckBox ID="Checkdbox2" runat="server" />
    <input type="button" id="btnImpuestos" value="<%$ Resources:SupplyTrack, Taxes %>" runat="server" />
    <asp:CustomValidator ID="cusError" runat="server" />
</form>
</body>
</html>
