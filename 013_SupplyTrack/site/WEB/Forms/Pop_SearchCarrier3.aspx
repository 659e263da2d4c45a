<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchCarrier3" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchCarrier3 (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdCarrier3" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdCarrier3" Visible="false" />
        <obougrid:Column DataField="NombreCorto" HeaderText="<%$ Resources:SupplyTrack, ShortName %>" />
        <obougrid:Column DataField="UrlPage" HeaderText="<%$ Resources:SupplyTrack, UrlPage %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
