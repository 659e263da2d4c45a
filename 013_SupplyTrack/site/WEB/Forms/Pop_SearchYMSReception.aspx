<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchYMSReception" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchYMSReception: the company's rows its opener's search control asks for (filtered by the number typed); the chosen row hands back its IdYMSReception. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdResults" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdYMSReception" />
        <obougrid:Column DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
        <obougrid:Column DataField="Receiver" HeaderText="<%$ Resources:SupplyTrack, Receiver %>" />
        <obougrid:Column DataField="DriverName" HeaderText="<%$ Resources:SupplyTrack, DriverName %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
