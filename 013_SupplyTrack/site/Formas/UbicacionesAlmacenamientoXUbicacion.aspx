<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.UbicacionesAlmacenamientoXUbicacion" %>
<%-- UbicacionesAlmacenamientoXUbicacion (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblUbicacion" runat="server" />
    Clave <asp:TextBox ID="txtClave" runat="server" />
    <asp:RequiredFieldValidator ID="reqClave" runat="server" ControlToValidate="txtClave" />
    Descripcion <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescripcion" runat="server" ControlToValidate="txtDescripcion" />
    Description <asp:TextBox ID="txtDescription" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescription" runat="server" ControlToValidate="txtDescription" />
    Activo <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnNuevo" Text="Nuevo" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnAplicar" Text="Aplicar" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="Buscar" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <input type="button" id="btnCerrar" value="Cerrar" runat="server" />
    <asp:Label ID="lblResultado" runat="server" />
    <asp:DataGrid ID="grdUbicacionesAlmacenamiento" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdUbicacionesAlmacenamiento_SelectedIndexChanged">
      <Columns><asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" Text='<%# Eval("IdUbicacionAlmacenamiento") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateColumn><asp:BoundColumn DataField="Clave" HeaderText="<%$ Resources:SupplyTrack, Clave %>" /><asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundColumn DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" /></Columns>
    </asp:DataGrid>
</asp:Content>
