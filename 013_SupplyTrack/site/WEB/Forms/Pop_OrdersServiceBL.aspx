<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_OrdersServiceBL" %>
<%-- Pop_OrdersServiceBL (module 11): the authorized quote lines of a BL's route (?IdDocumentoTransporte=N, opened by the BL
     page's OpenOrdersServices); the lines chosen become the BL's charges and open the purchase invoice of them
     (Pag_PurchaseInvoiceOrderServiceBL). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function OpenPurchaseInvoice(idBL) { window.open('Pag_PurchaseInvoiceOrderServiceBL.aspx?IdDocumentoTransporte=' + idBL, 'PurchaseInvoiceOrderServiceBL'); }
    </script>
    <asp:ScriptManager ID="sm" runat="server" />
    <asp:UpdatePanel ID="upGeneral" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" onclick="window.close();" />
    <asp:GridView ID="grdOrdersService" runat="server" AutoGenerateColumns="false">
      <Columns>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbSelect" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdOrder" runat="server" Text='<%# Eval("IdOrder") %>' /><asp:Label ID="lblIdOrderDetail" runat="server" Text='<%# Eval("IdOrderDetail") %>' /><asp:Label ID="lblIdQuote" runat="server" Text='<%# Eval("IdQuote") %>' /><asp:Label ID="lblIdQuoteDetail" runat="server" Text='<%# Eval("IdQuoteDetail") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="QuoteNumber" HeaderText="<%$ Resources:SupplyTrack, QuoteNumber %>" />
        <asp:BoundField DataField="Service" HeaderText="<%$ Resources:SupplyTrack, Service %>" />
        <asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
        <asp:BoundField DataField="Cost" HeaderText="<%$ Resources:SupplyTrack, Cost %>" />
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
</asp:Content>
