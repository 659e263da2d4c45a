<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_HistoryShippingNotice" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Button ID="btnPrint" Text="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" OnClick="Print" />
    <obougrid:Grid ID="grdHistory" runat="server">
      <Columns>
        <obougrid:Column DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
        <obougrid:Column DataField="Login" HeaderText="<%$ Resources:SupplyTrack, User %>" />
        <obougrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
