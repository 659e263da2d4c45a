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
    <asp:DataGrid ID="grdAvances" runat="server" />
    <asp:Button ID="btnEliminar" runat="server" OnClick="btnEliminar_Click" />
    <input type="button" id="btnCerrar" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
</asp:Content>
