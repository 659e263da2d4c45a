<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ConsultarUbicaciones" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- ConsultarUbicaciones (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <asp:UpdatePanel ID="updParameters" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Number %>" /> <asp:TextBox ID="txtNumero" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BusinessName %>" /> <asp:TextBox ID="txtRazonSocial" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <asp:TextBox ID="txtCiudad" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:TextBox ID="txtEstado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:TextBox ID="txtPais" runat="server" />
    <asp:UpdatePanel ID="updResults" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" />
    <script type="text/javascript">
    function onSelectRecordGridObout(records) { var id; for (var i = 0; i < records.length; i++) id = records[i].IdUbicacion;
        window.opener.__doPostBack('<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["Funcion"] ?? "") %>', id); window.close(); }
    </script>
    <obougrid:Grid ID="grdUbicaciones" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column DataField="IdUbicacion" Visible="false" />
        <obougrid:Column DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" />
        <obougrid:Column DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" />
        <obougrid:Column DataField="TipoEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityType %>" />
        <obougrid:Column DataField="NumeroUbicacion" HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>" />
        <obougrid:Column DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="CiudadEstadoPais" HeaderText="<%$ Resources:SupplyTrack, CityStateCountry %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
