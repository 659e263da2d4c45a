<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PurchaseInvoiceMenu" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="ButtonNuevo" runat="server" OnClick="ButtonNuevo_Click" />
    <asp:Button ID="ButtonConsultar" runat="server" OnClick="ButtonConsultar_Click" />
    <asp:Button ID="ButtonNewFromBL" runat="server" OnClick="ButtonNewFromBL_Click" />
    <asp:Button ID="btnNewFromPedimento" runat="server" OnClick="btnNewFromPedimento_Click" />
    <asp:Button ID="btnNewFromPreforma" runat="server" OnClientClick="OpenWindowSearchProformas(); return false;" />
</asp:Content>
