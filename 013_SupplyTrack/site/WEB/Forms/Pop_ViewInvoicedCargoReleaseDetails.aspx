<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ViewInvoicedCargoReleaseDetails" %>
<%-- Pop_ViewInvoicedCargoReleaseDetails (module 16) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate>
        <asp:Label ID="lblMessage" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblCargoReleaseNumber" runat="server" />
    <asp:Label ID="lblDate" runat="server" />
    <asp:Label ID="lblLocation" runat="server" />
    <asp:GridView ID="grdDetails" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" /><asp:BoundField DataField="PartNumber" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" /><asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundField DataField="RequiredQuantity" HeaderText="<%$ Resources:SupplyTrack, RequiredQuantity %>" /><asp:BoundField DataField="ShippedQuantity" HeaderText="<%$ Resources:SupplyTrack, ShippedQuantity %>" /></Columns></asp:GridView>
</asp:Content>
