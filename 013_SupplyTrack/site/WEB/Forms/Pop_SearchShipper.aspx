<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchShipper" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchShipper: the company's rows of its kind (filtered by the number typed in the opener); the chosen row hands back its IdShipper. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdResults" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column DataField="IdShipper" Visible="false" />
        <obougrid:Column DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
