<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CompleteInvoice" %>
<%-- Pag_CompleteInvoice (module 12): an invoice completed. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdnFactura" runat="server" />
    <asp:HiddenField ID="hdnUM" runat="server" />
    <asp:HiddenField ID="hdnIdRecepcion" runat="server" />
    <asp:HiddenField ID="hdnIdContract" runat="server" />
    <asp:HiddenField ID="hdnInvoiceId" runat="server" />
    <asp:HiddenField ID="hdnAuthorize" runat="server" />
    <asp:HiddenField ID="hdnlblOrders" runat="server" />
    <asp:HiddenField ID="hdnDateInvoice" runat="server" />
    <asp:Label ID="lblP" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblExceptions" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <input type="button" id="btnSearch" value="<%$ Resources:SupplyTrack, Search %>" runat="server" />
    <asp:UpdatePanel ID="udpSummary" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="labelInvoiceState" runat="server"></div>
    <div id="lblInvoiceNumberHeaderData" runat="server"></div>
</asp:Content>
