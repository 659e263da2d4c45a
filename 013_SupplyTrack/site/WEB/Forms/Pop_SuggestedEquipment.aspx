<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SuggestedEquipment" %>
<%-- Pop_SuggestedEquipment: the equipment suggested for a pre-packing list's packages (?IdPrePackingList=N, from
     Pop_PackagesConfiguration's Apply), by option: equipment, package, how many, volume and weight left unused. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="grdSuggestions" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Option" HeaderText="#" />
            <asp:BoundField DataField="Equipment" HeaderText="<%$ Resources:SupplyTrack, Equipment %>" />
            <asp:BoundField Visible="false" DataField="IdPrePackage" />
            <asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
            <asp:BoundField DataField="WastedVolume" DataFormatString="{0:0.##}" HeaderText="m3" />
            <asp:BoundField DataField="WastedWeight" DataFormatString="{0:0.##}" HeaderText="kg" />
        </Columns>
    </asp:GridView>
</asp:Content>
