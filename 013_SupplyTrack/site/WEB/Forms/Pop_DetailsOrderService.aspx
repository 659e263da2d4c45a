<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_DetailsOrderService" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="sm" runat="server" />
    <asp:UpdatePanel ID="upGeneral" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:GridView ID="grdOrdersService" runat="server" AutoGenerateColumns="false">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Select %>"><ItemTemplate><asp:CheckBox ID="cbSelect" runat="server" />
          <asp:Label ID="lblIdOrder" runat="server" Text='<%# Eval("IdOrder") %>' /><asp:Label ID="lblIdOrderDetail" runat="server" Text='<%# Eval("IdOrderDetail") %>' />
          <asp:Label ID="lblIdQuote" runat="server" Text='<%# Eval("IdQuote") %>' /><asp:Label ID="lblIdQuoteDetail" runat="server" Text='<%# Eval("IdQuoteDetail") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="QuoteNumber" HeaderText="<%$ Resources:SupplyTrack, QuoteNumber %>" />
        <asp:BoundField DataField="Service" HeaderText="<%$ Resources:SupplyTrack, Service %>" />
        <asp:BoundField DataField="Cost" HeaderText="<%$ Resources:SupplyTrack, Cost %>" />
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
<script type="text/javascript">
function OpenPurchaseInvoice(idBL) { stOpenWindow('../../WEB/Forms/Pag_PurchaseInvoiceFromBL.aspx?idBl=' + idBL, 900, 600); }
function OpenPurchaseInvoiceIdsBL(ids) { stOpenWindow('Pag_PurchaseInvoiceFromBL.aspx?selectedIdsBL=' + ids, 900, 600); }
function OpenPurchaseInvoiceExtraChargesIdsBL(ids) { stOpenWindow('Pag_PurchaseInvoiceFromBL.aspx?ExtraCharges=1&selectedIdsBL=' + ids, 900, 600); }
function OpenPurchaseInvoiceExtraCharges(idBL) { stOpenWindow('../../WEB/Forms/Pag_PurchaseInvoiceFromBL.aspx?ExtraCharges=1&idBl=' + idBL, 900, 600); }
</script>
</asp:Content>
