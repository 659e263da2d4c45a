<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.Patentes" %>
<%-- PatentesEntidad: the patents of a customs agent (class Patentes, whose form is PatentesEntidad; IdEntidad) at the path Entidades
     opens them by after an agent is added; a copy of Formas/Patentes.aspx. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="PatentesEntidad" runat="server">
    <asp:ScriptManager ID="scriptManagr" runat="server" />
    <asp:TextBox ID="TextBox1" runat="server" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="updData" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblEntidad" runat="server" />
    <input type="hidden" id="txtIdEntidad" runat="server" />
    <input type="hidden" id="txtIdPatente" runat="server" />
    <asp:TextBox ID="txtNumero" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtNombre" runat="server" />
    RFC <asp:TextBox ID="txtRFC" runat="server" />
    CURP <asp:TextBox ID="txtCURP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:DropDownList ID="cboTipo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="cboPais" runat="server" />
    <input type="hidden" id="txtIdCatalogo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:Label ID="lblSendToCustomBroker" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SendToCustomsBroker %>" /> <asp:CheckBox ID="chkSendToCustomBroker" runat="server" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnBuscar" runat="server" OnClick="btnBuscar_Click" />
    <asp:UpdatePanel ID="updGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblResultado" runat="server" />
    <table id="tblPatentes" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdPatentes" runat="server" OnSelectedIndexChanged="grdPatentes_SelectedIndexChanged" OnItemCreated="grdPatentes_ItemCreated" AutoGenerateColumns="false" DataKeyField="IdPatente">
        <Columns>
            <asp:ButtonColumn CommandName="Select" Text="&gt;" />
            <asp:BoundColumn DataField="IdPais" Visible="false" />
            <asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn DataField="Numero" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="Tipo" Visible="false" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Type %>"><ItemTemplate><%# DescripcionTipo(Eval("Tipo")) %></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="IdPatente" Visible="false" />
            <asp:BoundColumn DataField="RFC" HeaderText="<%$ Resources:SupplyTrack, RFC %>" />
            <asp:BoundColumn DataField="CURP" HeaderText="<%$ Resources:SupplyTrack, Curp %>" />
            <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnPatentes" runat="server" OnClientClick="window.open('AgregarPatentes.aspx?IdEntidad=' + document.getElementById('txtIdEntidad').value, '_blank', 'width=800,height=600,scrollbars=yes,resizable=yes'); return false;" />
    <asp:Button ID="btnDeletePat" runat="server" OnClick="btnDelete_Click" />
    <asp:Label ID="lblMensaje" runat="server" />
</form>
</body>
</html>
