<%-- The shipment's invoices and orders (SupplyTrack.WEB.Controls.ShipmentTraficoInvoices) on Pag_Shipment --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ShipmentTraficoInvoices" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<script type="text/javascript">
Sys.Application.add_load(function () {
    $('#<%= txtSearchInvoicesAutoComplete.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLWSFacturasTrafico %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term, IdShipmentTrafico: $('#<%= hdnIDShipmentTrafico.ClientID %>').val(), compra: $('#<%= hdnOperationType.ClientID %>').val() }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
            });
        },
        select: function (event, ui) { $('#<%= hdfIdFacturaAutoComplete.ClientID %>').val(ui.item.id); }
    });
});
</script>
<asp:UpdatePanel ID="updInvoices" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <table id="tblSearchInvoices" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblSearchInvioceFormat" runat="server" />
    <asp:HiddenField ID="hdnOperationType" runat="server" />
    <asp:HiddenField ID="hdnIDShipmentTrafico" runat="server" />
    <asp:HiddenField ID="hdnCliente" runat="server" />
    <asp:HiddenField ID="hdnProveedor" runat="server" />
    <asp:HiddenField ID="hdnTipoOperacion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtSearchInvoicesAutoComplete" runat="server" />
    <asp:HiddenField ID="hdfIdFacturaAutoComplete" runat="server" />
    <asp:Button ID="btnSelectInvoice" Text="<%$ Resources:SupplyTrack, SelectInvoice %>" runat="server" OnClick="btnAddInvoice_OnClick" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="updMje" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Label ID="lblMessagesInvoiceData" runat="server" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="updInvoice" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:GridView ID="grdFacturas" runat="server" AutoGenerateColumns="false" DataKeyNames="IdInvoiceXShipmentTrafico" AllowPaging="true" PageSize="20" OnPageIndexChanging="grdFacturas_PageIndexChanging" OnRowDeleting="grdFacturas_RowDeleting" OnRowEditing="grdFacturas_RowEditing" OnRowCancelingEdit="grdFacturas_RowCCancelingEdit" OnRowUpdating="grdFacturas_RowUpdating" OnRowDataBound="grdFacturas_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><%# Eval("NumeroFactura") %><asp:Button ID="grid_link" runat="server" Visible="false" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>">
                <ItemTemplate><asp:TextBox ID="txtOrderNumber" runat="server" ReadOnly="true" Text='<%# Eval("OrderNumber") %>' /><asp:Button ID="btnOrderNumber" Text="<%$ Resources:SupplyTrack, OrderNumber %>" runat="server" CausesValidation="false" OnClientClick="return false;" /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtOrderNumberEdit" runat="server" Text='<%# Eval("OrderNumber") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, OrderDate %>">
                <ItemTemplate><asp:TextBox ID="txtOrderDate" runat="server" ReadOnly="true" Text='<%# Eval("OrderDate") %>' /><asp:Button ID="btnOrderDate" Text="<%$ Resources:SupplyTrack, OrderDate %>" runat="server" CausesValidation="false" OnClientClick="return false;" /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtOrderDateEdit" runat="server" Text='<%# Eval("OrderDate") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Options %>">
                <ItemTemplate><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" CausesValidation="false" /><asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate>
                <EditItemTemplate><asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" CausesValidation="false" /></EditItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <dramflyo:Flyout ID="flyOrderNumber" runat="server" />
    <dramflyo:Flyout ID="flyOrderDate" runat="server" />
</ContentTemplate></asp:UpdatePanel>
