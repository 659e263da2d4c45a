<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_CreateViewInvoices" %>
<%-- Pop_CreateViewInvoices (module 10): the invoices of a cargo release, to create or view. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="h1Title" runat="server"></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="updatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:GridView ID="grdInvoices" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnRowDataBound="grdInvoices_DataBound" OnPageIndexChanging="grdInvoices_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><a id="hrefLink" runat="server"><%# Eval("NumeroFactura") %></a>
                <asp:Button ID="btnAddInvoice" Text="<%$ Resources:SupplyTrack, AddInvoice %>" runat="server" OnClick="btnAddInvoice_Click" />
                <asp:HiddenField ID="hdnIdFactura" runat="server" Value='<%# Eval("IdFactura") %>' />
                <asp:HiddenField ID="hdnIdProveedor" runat="server" Value='<%# Eval("IdProveedor") %>' />
                <asp:HiddenField ID="hdnIdCliente" runat="server" Value='<%# Eval("IdCliente") %>' />
                <asp:HiddenField ID="hdnIsPurchase" runat="server" Value='<%# Eval("Compra") %>' />
                <asp:HiddenField ID="hdnIdCompania" runat="server" Value='<%# Eval("IdCompania") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="DProveedor" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
            <asp:BoundField DataField="DCliente" HeaderText="<%$ Resources:SupplyTrack, Customer %>" />
        </Columns>
    </asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
<script type="text/javascript">
function OpenPopInvoices(url) { stOpenWindow(url, 860, 600); }
function RefreshCargoReleaseClosing() { stRefreshOpener(); }
</script>
</asp:Content>
