<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ConsultaObservaciones" %>
<%-- ConsultaObservaciones (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataGrid ID="grdParte" runat="server" />
    <div id="h1Titulo" runat="server"></div>
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <table id="tblNuevo" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameSpanish %>" /> <asp:TextBox ID="txtNombre" runat="server" />
    <asp:RequiredFieldValidator ID="reqNombre" runat="server" ValidationGroup="Nuevo" ControlToValidate="txtNombre" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescripcion" runat="server" ValidationGroup="Nuevo" ControlToValidate="txtDescripcion" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameEnglish %>" /> <asp:TextBox ID="txtName" runat="server" />
    <asp:RequiredFieldValidator ID="reqName" runat="server" ValidationGroup="Nuevo" ControlToValidate="txtName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDescription" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescription" runat="server" ValidationGroup="Nuevo" ControlToValidate="txtDescription" />
    <asp:Button ID="btnAplicar" runat="server" ValidationGroup="Nuevo" OnClick="btnAplicar_Click" />
    <asp:DataGrid ID="grdObservaciones" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdObservaciones_SelectedIndexChanged">
        <Columns>
            <asp:ButtonColumn CommandName="Select" Text="&gt;" />
            <asp:BoundColumn Visible="false" DataField="IdCatalogo" />
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="Nuevo" runat="server" CausesValidation="false" OnClick="Nuevo_Click" />
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
<script type="text/javascript">
function SetValue(idObservacion, nombre, descripcion) { window.returnValue = [idObservacion, nombre, descripcion]; window.close(); }
</script>
</asp:Content>
