<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ReleaseOrderEvents" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_ReleaseOrderEvents (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdReleases" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="ReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>" />
        <obougrid:Column DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <obougrid:Column DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
        <obougrid:Column DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
        <obougrid:Column DataField="Accumulated" HeaderText="<%$ Resources:SupplyTrack, Accumulated %>" />
        <obougrid:Column DataField="Firm" />
        <obougrid:Column DataField="ConfirmedQuantity" HeaderText="<%$ Resources:SupplyTrack, ConfirmedQuantity %>" />
        <obougrid:Column DataField="ReceivedQuantity" HeaderText="<%$ Resources:SupplyTrack, ReceivedQuantity %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
