<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_MessageInvoiceFromProformas" %>
<%-- Pop_MessageInvoiceFromProformas (module 10): the message of an invoice made from proformas. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblDlgMessageProformas" runat="server" />
    <asp:Label ID="lblDlgMessagetext" runat="server" />
    <asp:GridView ID="grdProformaInvoices" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdProformaInvoices_RowDataBound">
        <Columns>
            <asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="DProveedor" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
            <asp:BoundField DataField="ValorMateriales" HeaderText="<%$ Resources:SupplyTrack, MaterialsValue %>" />
            <asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
        </Columns>
    </asp:GridView>
</asp:Content>
