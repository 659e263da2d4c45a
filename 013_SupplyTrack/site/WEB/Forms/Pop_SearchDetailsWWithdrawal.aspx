<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchDetailsWWithdrawal" %>
<%-- Pop_SearchDetailsWWithdrawal: the lines of a withdrawal (IdWWithdrawal) of one packing list (IdPackingList). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <asp:GridView ID="grdDetails" runat="server" AutoGenerateColumns="false">
      <Columns>
        <asp:BoundField DataField="Item" />
        <asp:BoundField DataField="PartModelNumber" />
        <asp:BoundField DataField="PartModelDescription" />
        <asp:BoundField DataField="SupplierCustomer" />
        <asp:BoundField DataField="RequiredQuantity" />
        <asp:BoundField DataField="ShippedQuantity" />
        <asp:BoundField DataField="PendingQuantity" />
        <asp:BoundField DataField="Remarks" />
      </Columns>
    </asp:GridView>
</asp:Content>
