<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchPrePackingList" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <script type="text/javascript">
    function onSelectRecordGridObout(records) { var id; for (var i = 0; i < records.length; i++) id = records[i].IdPrePackingList;
        window.opener.__doPostBack('<%= HttpUtility.JavaScriptStringEncode((Request.QueryString["controlClientId"] ?? "").Replace("_", "$")) %>', id); window.close(); }
    </script>
    <obougrid:Grid ID="grdPrePackingNumber" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdPrePackingList" Visible="false" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, PrePackingListNumber %>" DataField="PrePackingListNumber" />
        <obougrid:Column DataField="CreationDate" HeaderText="<%$ Resources:SupplyTrack, CreationDate %>" />
      </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="part" runat="server" />
</asp:Content>
