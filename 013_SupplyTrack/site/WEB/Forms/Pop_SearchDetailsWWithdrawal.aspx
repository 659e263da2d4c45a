<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchDetailsWWithdrawal" %>
<%-- Pop_SearchDetailsWWithdrawal: the lines of a withdrawal (IdWWithdrawal) of one packing list (IdPackingList). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <asp:GridView ID="grdDetails" runat="server" AutoGenerateColumns="false">
      <Columns>
        <asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModel %>" />
        <asp:BoundField DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:BoundField DataField="SupplierCustomer" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
        <asp:BoundField DataField="RequiredQuantity" HeaderText="<%$ Resources:SupplyTrack, RequiredQuantity %>" />
        <asp:BoundField DataField="ShippedQuantity" HeaderText="<%$ Resources:SupplyTrack, ShippedQuantity %>" />
        <asp:BoundField DataField="PendingQuantity" HeaderText="<%$ Resources:SupplyTrack, PendingQuantity %>" />
        <asp:BoundField DataField="Remarks" HeaderText="<%$ Resources:SupplyTrack, Observations %>" />
      </Columns>
    </asp:GridView>
</asp:Content>
