<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PurchaseOrderByQuote" %>
<%-- Pag_PurchaseOrderByQuote (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:GridView ID="grdQuote" runat="server" AutoGenerateColumns="false" DataKeyNames="IdQuoteDetail" OnRowDataBound="grdQuoteDataBound">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="QuoteNumber" HeaderText="<%$ Resources:SupplyTrack, QuoteNumber %>" />
            <asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <asp:BoundField DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
            <asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
            <asp:BoundField DataField="Cost" HeaderText="<%$ Resources:SupplyTrack, Cost %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Premium %>"><ItemTemplate><asp:Label ID="lblPremium" runat="server" Text='<%# Eval("Premium") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdDetail" runat="server" Text='<%# Eval("IdQuoteDetail") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:UpdatePanel ID="updateAdd" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnAdd" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAdd_Click" />
    <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:Label ID="lblMessages" runat="server" />
<script type="text/javascript">
function closeReload() { stRefreshOpener(); }
</script>
</asp:Content>
