<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_FraccionesXEntidad" %>
<%-- Pag_FraccionesXEntidad (module 07): the tariff fractions of the entities by fraction and country (edit, delete in the grid). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClear" Text="Clear" runat="server" OnClick="btnClear_OnClick" />
    <asp:UpdatePanel ID="udpSchedule" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblFraccion" runat="server" />
    Fraccion <asp:TextBox ID="txtFraccion" runat="server" />
    <asp:Label ID="lblPais" runat="server" />
    Pais <asp:DropDownList ID="ddlPais" runat="server" />
    <asp:Button ID="btnSearch" Text="Search" runat="server" OnClick="btnSearch_Click" />
    <asp:GridView ID="grdFraccionesXEntidad" runat="server" AutoGenerateColumns="true" DataKeyNames="IdFraccionesXEntidad,IdFraccion" OnPageIndexChanging="grdFraccionesXEntidad_PageIndexChanging" OnRowEditing="grdFraccionesXEntidad_RowEditing" OnRowUpdating="grdFraccionesXEntidad_RowUpdating" OnRowCancelingEdit="grdFraccionesXEntidad_RowCancelingEdit" OnRowDeleting="grdFraccionesXEntidad_RowDeleting" />
</asp:Content>
