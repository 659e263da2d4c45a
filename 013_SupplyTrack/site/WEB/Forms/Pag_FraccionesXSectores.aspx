<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_FraccionesXSectores" %>
<%-- Pag_FraccionesXSectores (module 07): the tariff fractions of a specific (PROSEC) sector. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Label ID="lblSector" runat="server" />
    <asp:DropDownList ID="ddlSector" runat="server" OnSelectedIndexChanged="ddlSector_OnSelectedIndexChanged" />
    <asp:UpdatePanel ID="updGrdFraccionesXSector" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblErrorSector" runat="server" />
    <asp:GridView ID="grdFraccionesXSector" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdFraccionesXSector_PageIndexChanging" OnRowDeleting="grdFraccionesXSector_RowDeleting" />
</asp:Content>
