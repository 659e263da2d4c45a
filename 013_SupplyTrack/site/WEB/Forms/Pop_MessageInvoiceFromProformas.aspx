<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_MessageInvoiceFromProformas" %>
<%-- Pop_MessageInvoiceFromProformas (module 10): the message of an invoice made from proformas. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblDlgMessageProformas" runat="server" />
    <asp:Label ID="lblDlgMessagetext" runat="server" />
    <asp:GridView ID="grdProformaInvoices" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdProformaInvoices_RowDataBound">
        <Columns>
            <asp:BoundField DataField="NumeroFactura" />
            <asp:BoundField DataField="FechaFactura" DataFormatString="{0:d}" />
            <asp:BoundField DataField="DProveedor" />
            <asp:BoundField DataField="ValorMateriales" />
            <asp:BoundField DataField="Total" />
        </Columns>
    </asp:GridView>
</asp:Content>
