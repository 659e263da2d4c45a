<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_ScanCargoOrder" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_ScanCargoOrder (module 16): a cargo order's packages, scanned as entry detail-item-package --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Label ID="lblSearchCargoOrder" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoOrder %>" /> <asp:TextBox ID="txtSearchCargoOrderAutoComplete" runat="server" />
    <asp:HiddenField ID="hdfIdcargoOrderAutoComplete" runat="server" />
    <asp:Button ID="btnSelectCargoOrder" Text="<%$ Resources:SupplyTrack, SelectCargoOrder %>" runat="server" OnClick="btnSelectCargoOrder_OnClick" />
    <script type="text/javascript">
    $('#<%= txtSearchCargoOrderAutoComplete.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLWSCargoOrder %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
            });
        },
        select: function (event, ui) { $('#<%= hdfIdcargoOrderAutoComplete.ClientID %>').val(ui.item.id); }
    });
    </script>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <asp:Label ID="lblScannedItem" runat="server" />
    <asp:TextBox ID="txtScannedItem" runat="server" />
    <asp:Button ID="btnScannedItem" Text="<%$ Resources:SupplyTrack, ScannedItem %>" runat="server" OnClick="btnScannedItem_OnClick" />
    <asp:Label ID="lblError" runat="server" />
    <asp:GridView ID="grdScannedItems" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdScannedItems_OnRowDataBound" OnRowCommand="grdScannedItems_RowCommand">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdPortEntryDetail" runat="server" Text='<%# Eval("IdPortEntryDetail") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="NumeroEntrada" HeaderText="<%$ Resources:SupplyTrack, EntryNumber %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Item %>"><ItemTemplate><asp:Label ID="lblItem" runat="server" Text='<%# Eval("Item") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PackageNumber %>"><ItemTemplate><asp:Label ID="lblBulto" runat="server" Text='<%# Eval("NoBulto") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundField DataField="GrossWeightKg" HeaderText="<%$ Resources:SupplyTrack, GrossWeightKg %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Scanned %>"><ItemTemplate><asp:Label ID="lblBultoEsc" runat="server" Text='<%# Eval("Escaneado") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Scan %>"><ItemTemplate><asp:LinkButton ID="lkbScan" runat="server" CommandName="Scan" Text='<%# Eval("NoBulto") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
