<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchDetailsCargorelease" %>
<%-- Pop_SearchDetailsCargorelease: the lines of a cargo release (IdCargoRelease) of one packing list (IdPackingList). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <asp:GridView ID="grdDetails" runat="server" AutoGenerateColumns="false">
      <Columns>
        <asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModelNumber %>" />
        <asp:BoundField DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:BoundField DataField="SupplierCustomer" HeaderText="<%$ Resources:SupplyTrack, SupplierCustomer %>" />
        <asp:BoundField DataField="RequiredQuantity" HeaderText="<%$ Resources:SupplyTrack, RequiredQuantity %>" />
        <asp:BoundField DataField="ShippedQuantity" HeaderText="<%$ Resources:SupplyTrack, QuantityShipped %>" />
        <asp:BoundField DataField="PendingQuantity" HeaderText="<%$ Resources:SupplyTrack, PendingQuantity %>" />
        <asp:BoundField DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
        <asp:BoundField DataField="Remarks" HeaderText="<%$ Resources:SupplyTrack, Observations %>" />
      </Columns>
    </asp:GridView>
</asp:Content>
