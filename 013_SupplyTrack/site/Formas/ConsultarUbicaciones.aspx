<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ConsultarUbicaciones" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- ConsultarUbicaciones (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:Button ID="btnClearFields" Text="Clear fields" runat="server" OnClick="btnClearFields_Click" />
    <asp:UpdatePanel ID="updParameters" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    Numero <asp:TextBox ID="txtNumero" runat="server" />
    Razon social <asp:TextBox ID="txtRazonSocial" runat="server" />
    Descripcion <asp:TextBox ID="txtDescripcion" runat="server" />
    Ciudad <asp:TextBox ID="txtCiudad" runat="server" />
    Estado <asp:TextBox ID="txtEstado" runat="server" />
    Pais <asp:TextBox ID="txtPais" runat="server" />
    <asp:UpdatePanel ID="updResults" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:Button ID="btnBuscar" Text="Buscar" runat="server" OnClick="btnBuscar_Click" />
    <script type="text/javascript">
    function onSelectRecordGridObout(records) { var id; for (var i = 0; i < records.length; i++) id = records[i].IdUbicacion;
        window.opener.__doPostBack('<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["Funcion"] ?? "") %>', id); window.close(); }
    </script>
    <obougrid:Grid ID="grdUbicaciones" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column DataField="IdUbicacion" Visible="false" />
        <obougrid:Column DataField="NumeroEntidad" />
        <obougrid:Column DataField="RazonSocial" />
        <obougrid:Column DataField="TipoEntidad" />
        <obougrid:Column DataField="NumeroUbicacion" />
        <obougrid:Column DataField="Descripcion" />
        <obougrid:Column DataField="CiudadEstadoPais" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
