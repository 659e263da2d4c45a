<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchPurchaseInvoice" %>
<%-- Pag_SearchPurchaseInvoice (module 11): the company's purchase invoices by number; each opens in Pag_AddPurchaseInvoice
     (the invoice kept in the session, as the page and its openers take it). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblInvoiceNumber" runat="server" AssociatedControlID="txtInvoiceNumber" />
    <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:Button ID="btnNew" runat="server" OnClick="btnNew_Click" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:GridView ID="grdInvoices" runat="server" AutoGenerateColumns="false" OnRowCommand="grdInvoices_RowCommand">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="lnkInvoice" runat="server" CommandName="Open" CommandArgument='<%# Eval("IdFactura") %>' Text='<%# Eval("NumeroFactura") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="DProveedor" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
            <asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" DataFormatString="{0:N2}" />
        </Columns>
    </asp:GridView>
</asp:Content>
