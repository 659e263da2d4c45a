<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PurchaseInvoiceMenu" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="ButtonNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="ButtonNuevo_Click" />
    <asp:Button ID="ButtonConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="ButtonConsultar_Click" />
    <asp:Button ID="ButtonNewFromBL" Text="<%$ Resources:SupplyTrack, NewFromBL %>" runat="server" OnClick="ButtonNewFromBL_Click" />
    <asp:Button ID="btnNewFromPedimento" Text="<%$ Resources:SupplyTrack, NewFromPedimento %>" runat="server" OnClick="btnNewFromPedimento_Click" />
    <asp:Button ID="btnNewFromPreforma" Text="<%$ Resources:SupplyTrack, NewFromProforma %>" runat="server" OnClientClick="OpenWindowSearchProformas(); return false;" />
</asp:Content>
