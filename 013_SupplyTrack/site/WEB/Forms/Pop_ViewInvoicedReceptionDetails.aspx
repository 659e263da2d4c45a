<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ViewInvoicedReceptionDetails" %>
<%-- Pop_ViewInvoicedReceptionDetails (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:GridView ID="grdReceivedWithoutPackage" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" /><asp:BoundField DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundField DataField="ReceivedQuantity" HeaderText="<%$ Resources:SupplyTrack, ReceivedQuantity %>" /></Columns></asp:GridView>
    <asp:GridView ID="grdReceivedPackages" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdReceivedPackages_RowDataBound">
        <Columns>
            <asp:BoundField Visible="false" DataField="IdBLPackage" HeaderText="<%$ Resources:SupplyTrack, Package %>" />
            <asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
            <asp:BoundField DataField="GrossWeight" HeaderText="<%$ Resources:SupplyTrack, GrossWeight %>" />
            <asp:BoundField DataField="NetWeight" HeaderText="<%$ Resources:SupplyTrack, NetWeight %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Content %>"><ItemTemplate><asp:GridView ID="grdPackageContent" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" /><asp:BoundField DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" /></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
