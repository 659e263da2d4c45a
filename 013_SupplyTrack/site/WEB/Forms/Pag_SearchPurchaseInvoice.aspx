<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchPurchaseInvoice" %>
<%-- Pag_SearchPurchaseInvoice (module 11): the company's purchase invoices by number; each opens in Pag_AddPurchaseInvoice. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblInvoiceNumber" runat="server" AssociatedControlID="txtInvoiceNumber" />
    <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:Button ID="btnNew" runat="server" OnClick="btnNew_Click" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:GridView ID="grdInvoices" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:HyperLinkField DataTextField="NumeroFactura" DataNavigateUrlFields="IdFactura" DataNavigateUrlFormatString="Pag_AddPurchaseInvoice.aspx?IdInvoice={0}" />
            <asp:BoundField DataField="DProveedor" />
            <asp:BoundField DataField="FechaFactura" DataFormatString="{0:d}" />
            <asp:BoundField DataField="Total" DataFormatString="{0:N2}" />
        </Columns>
    </asp:GridView>
</asp:Content>
