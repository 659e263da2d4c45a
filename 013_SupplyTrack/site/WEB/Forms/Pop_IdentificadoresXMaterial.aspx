<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_IdentificadoresXMaterial" %>
<%-- Pop_IdentificadoresXMaterial (module 07): the customs identifiers of a material (IdParte) or material group (IdGroup). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:HiddenField ID="hdnTipoOperacion" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" runat="server" />
    <asp:Button ID="btnClose" runat="server" />
    <asp:Label ID="lblMsg" runat="server" />
    <asp:GridView ID="grdIdentificadores" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdIdentificadores_PageIndexChanging" OnRowUpdating="grdIdentificadores_RowUpdating" OnRowEditing="grdIdentificadores_RowEditing" OnRowCancelingEdit="grdIdentificadores_RowCancelingEdit" OnRowCommand="grdIdentificadores_RowCommand" OnRowDeleting="grdIdentificadores_RowDeleting" OnRowDataBound="grdIdentificadores_RowDataBound" />
</asp:Content>
