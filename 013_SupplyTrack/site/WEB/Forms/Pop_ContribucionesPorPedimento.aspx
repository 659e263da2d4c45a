<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ContribucionesPorPedimento" %>
<%-- Pop_ContribucionesPorPedimento (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpCustomPackage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnNew" runat="server" />
    <input type="button" id="btnCerrar" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:GridView ID="grdContribucionesXPedimento" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdContribucionesXPedimento_PageIndexChanging" OnRowEditing="grdContribucionesXPedimento_RowEditing" OnRowUpdating="grdContribucionesXPedimento_RowUpdating" OnRowCancelingEdit="grdContribucionesXPedimento_RowCancelingEdit" OnRowDeleting="grdContribucionesXPedimento_RowDeleting" OnRowCommand="grdContribucionesXPedimento_RowCommand" />
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
</asp:Content>
