<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Pop_SearchReleaseDetails" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchReleaseDetails (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <script type="text/javascript">
    function onSelectRecordGridObout(records) { var id; for (var i = 0; i < records.length; i++) id = records[i].IdReleaseDetail;
        window.opener.__doPostBack('<%= HttpUtility.JavaScriptStringEncode((Request.QueryString["controlClientId"] ?? "").Replace("_", "$")) %>', id); window.close(); }
    </script>
    <obougrid:Grid ID="grdReleaseDetails" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdReleaseDetail" />
        <obougrid:Column DataField="ReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>" />
        <obougrid:Column DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
        <obougrid:Column DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
        <obougrid:Column DataField="PartNumber" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
