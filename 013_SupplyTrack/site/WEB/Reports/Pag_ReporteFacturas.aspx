<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.Pag_ReporteFacturas" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReporteFacturasFilter" Src="~/WEB/Controls/ReporteFacturasFilter.ascx" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pag_ReporteFacturas (module 10): the purchase (Compra=1) or sales (Compra=0) invoices report. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <uc:ReporteFacturasFilter ID="RFFilter" runat="server" />
    <asp:UpdatePanel ID="updatepanelrelease" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdFacturas" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnRowDataBound="grdFacturas_RowDataBound" OnPageIndexChanging="indexChangingFacturas">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:Label ID="lblIdFactura" runat="server" Text='<%# Eval("IdFactura") %>' Visible="false" /><asp:LinkButton ID="lkbInvoice" runat="server" Text='<%# Eval("NumeroFactura") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Estatus" HeaderText="<%$ Resources:SupplyTrack, Status %>" />
            <asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
            <asp:BoundField DataField="Cliente" HeaderText="<%$ Resources:SupplyTrack, Client %>" />
            <asp:BoundField DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            <asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, USDValueHeader %>" DataField="ValorUSD" />
            <asp:BoundField DataField="Cove" HeaderText="<%$ Resources:SupplyTrack, COVE %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, NumberPedimento %>"><ItemTemplate><asp:Label ID="lblIdPedimento" runat="server" Text='<%# Eval("IdPedimento") %>' Visible="false" /><asp:Label ID="lblIdTipoOperacion" runat="server" Text='<%# Eval("IdTipoOperacion") %>' Visible="false" /><asp:LinkButton ID="lkbPedimento" runat="server" Text='<%# Eval("NumeroPedimento") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <uc:ModalProgress ID="ModalProgress" runat="server" />
</asp:Content>
