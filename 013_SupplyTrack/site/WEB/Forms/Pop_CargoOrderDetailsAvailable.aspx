<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_CargoOrderDetailsAvailable" %>
<%-- Pop_CargoOrderDetailsAvailable (module 16) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:DataGrid ID="grdPDADFDes" runat="server" AutoGenerateColumns="false" OnItemDataBound="grdPDADFDes_ItemDataBound">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:HiddenField ID="IdShipmentTraficoHidden" runat="server" Value='<%# Eval("IdShipmentTrafico") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdShipmentTraficoPDADF" />
            <asp:BoundColumn Visible="false" DataField="IdPortEntryDetail" />
            <asp:TemplateColumn></asp:TemplateColumn>
            <asp:TemplateColumn></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdCargoOrderDetail" />
            <asp:BoundColumn DataField="QuantityBundlesScanned" HeaderText="<%$ Resources:SupplyTrack, ScannedBundles %>" />
            <asp:TemplateColumn></asp:TemplateColumn>
            <asp:TemplateColumn></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lkbCargoOrder" Text="<%$ Resources:SupplyTrack, CargoOrder %>" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lkbEntryItem" Text="<%$ Resources:SupplyTrack, EntryItem %>" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lkbInvoice" Text="<%$ Resources:SupplyTrack, Invoice %>" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lkbPedimento" Text="<%$ Resources:SupplyTrack, Pediment %>" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="ReceiptDate" HeaderText="<%$ Resources:SupplyTrack, ReceiptDate %>" />
            <asp:BoundColumn DataField="ReceivedBy" HeaderText="<%$ Resources:SupplyTrack, ReceivedBy %>" />
            <asp:TemplateColumn></asp:TemplateColumn>
            <asp:TemplateColumn></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkSeleccion" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblNoDataDes" runat="server" />
    <asp:Label ID="lblErrorPDADF" runat="server" />
    <asp:Button ID="btnAdd" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAdd_Click" />
    <asp:Button ID="btnRefresh" Text="<%$ Resources:SupplyTrack, Refresh %>" runat="server" OnClick="btnRefresh_Click" />
</asp:Content>
