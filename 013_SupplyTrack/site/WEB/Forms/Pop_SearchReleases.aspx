<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Pop_SearchReleases" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchReleases (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <script type="text/javascript">
    function onSelectRecordGridObout(records) { var id; for (var i = 0; i < records.length; i++) id = records[i].IdRelease;
        window.opener.__doPostBack('<%= HttpUtility.JavaScriptStringEncode((Request.QueryString["controlClientId"] ?? "").Replace("_", "$")) %>', id); window.close(); }
    </script>
    <obougrid:Grid ID="grdReleases" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdRelease" />
        <obougrid:Column DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
        <obougrid:Column DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
        <obougrid:Column DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModelNumber %>" />
        <obougrid:Column DataField="OrderNumber" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
