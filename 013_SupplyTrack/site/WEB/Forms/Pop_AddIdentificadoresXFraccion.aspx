<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddIdentificadoresXFraccion" %>
<%-- Pop_AddIdentificadoresXFraccion (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <table id="tblGrdPartidas" runat="server"><tr><td></td></tr></table>
    <div id="lblTitle" runat="server"></div>
    <input type="button" id="btnClose" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:UpdatePanel ID="upGrdIdentificadoresXFraccion" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdIdentifiersXFraccion" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdIdentifiersXFraccion_RowDataBound" />
    <asp:HyperLink ID="Fraccion" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
</asp:Content>
