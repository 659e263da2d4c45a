<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchPedimento" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchPedimento: the company's rows its opener's search control asks for (filtered by the number typed); the chosen row hands back its IdPrepedimento. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdResults" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column DataField="IdPrepedimento" Visible="false" />
        <obougrid:Column DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, PedimentNumber %>" />
        <obougrid:Column DataField="FechaPago" HeaderText="<%$ Resources:SupplyTrack, FechaPago %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
