<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.UbicacionesAlmacenamientoXUbicacion" %>
<%-- UbicacionesAlmacenamientoXUbicacion (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblUbicacion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Clave %>" /> <asp:TextBox ID="txtClave" runat="server" />
    <asp:RequiredFieldValidator ID="reqClave" runat="server" ControlToValidate="txtClave" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescripcion" runat="server" ControlToValidate="txtDescripcion" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDescription" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescription" runat="server" ControlToValidate="txtDescription" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblResultado" runat="server" />
    <asp:DataGrid ID="grdUbicacionesAlmacenamiento" runat="server" AutoGenerateColumns="false" DataKeyField="IdUbicacionAlmacenamiento" OnSelectedIndexChanged="grdUbicacionesAlmacenamiento_SelectedIndexChanged">
      <Columns><asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" Text='<%# Eval("IdUbicacionAlmacenamiento") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateColumn><asp:BoundColumn DataField="Clave" HeaderText="<%$ Resources:SupplyTrack, Clave %>" /><asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundColumn DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundColumn DataField="Activo" Visible="false" /></Columns>
    </asp:DataGrid>
</asp:Content>
