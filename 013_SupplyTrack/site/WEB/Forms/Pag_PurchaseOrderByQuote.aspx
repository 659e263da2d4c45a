<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PurchaseOrderByQuote" %>
<%-- Pag_PurchaseOrderByQuote (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:GridView ID="grdQuote" runat="server" AutoGenerateColumns="true" />
    <asp:UpdatePanel ID="updateAdd" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnAdd" runat="server" OnClick="btnAdd_Click" />
    <asp:Button ID="btnCancel" runat="server" />
    <asp:Label ID="lblMessages" runat="server" />
</asp:Content>
