<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.RegistrarAvancesCI" %>
<%-- RegistrarAvancesCI (module 22): documents, images and record keeping page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblNumero" runat="server" />
    <asp:Label ID="lblFecha" runat="server" />
    <asp:Label ID="lblEntidadUbicacion" runat="server" />
    <asp:Label ID="lblTipo" runat="server" />
    <asp:Label ID="lblEnviadaPor" runat="server" />
    <asp:Label ID="lblUbicacion" runat="server" />
    <asp:Label ID="lblEstatus" runat="server" />
    <asp:Label ID="lblInstruccion" runat="server" />
    <asp:DataGrid ID="grdAvances" runat="server" AutoGenerateColumns="false" ShowFooter="true"><Columns><asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtFecha" runat="server" /><asp:TextBox ID="txtHora" runat="server" /></ItemTemplate><FooterTemplate><asp:TextBox ID="txtFechaNueva" runat="server" /><asp:TextBox ID="txtHoraNueva" runat="server" /></FooterTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate></ItemTemplate><FooterTemplate><asp:Label ID="lblRegistroNuevo" runat="server" /></FooterTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtAvance" runat="server" /></ItemTemplate><FooterTemplate><asp:TextBox ID="txtAvanceNuevo" runat="server" /></FooterTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtNota" runat="server" /></ItemTemplate><FooterTemplate><asp:TextBox ID="txtNotaNueva" runat="server" /></FooterTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate><asp:DropDownList ID="cboTipoReferencia" runat="server" /><asp:TextBox ID="txtReferencia" runat="server" /><asp:TextBox ID="txtIdReferencia" runat="server" /><asp:CustomValidator ID="custReferencia" runat="server" /></ItemTemplate><FooterTemplate><asp:DropDownList ID="cboTipoReferenciaNuevo" runat="server" /><asp:TextBox ID="txtReferenciaNuevo" runat="server" /><asp:TextBox ID="txtIdReferenciaNuevo" runat="server" /><asp:CustomValidator ID="custReferenciaNuevo" runat="server" /></FooterTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lnkEditar" runat="server" CommandName="Edit" /></ItemTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn></Columns></asp:DataGrid>
    <asp:Button ID="btnEliminar" runat="server" OnClick="btnEliminar_Click" />
    <input type="button" id="btnCerrar" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
</asp:Content>
