<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchCarriers" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchCarriers: the company's rows of its kind (filtered by the number typed in the opener); the chosen row hands back its IdEntidad. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdResults" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column DataField="IdEntidad" Visible="false" />
        <obougrid:Column DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" />
        <obougrid:Column DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
