<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ReleaseOrderEvents" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_ReleaseOrderEvents (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdReleases" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="ReleaseNumber" />
        <obougrid:Column DataField="Item" />
        <obougrid:Column DataField="Date" />
        <obougrid:Column DataField="Quantity" />
        <obougrid:Column DataField="Accumulated" />
        <obougrid:Column DataField="Firm" />
        <obougrid:Column DataField="ConfirmedQuantity" />
        <obougrid:Column DataField="ReceivedQuantity" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
