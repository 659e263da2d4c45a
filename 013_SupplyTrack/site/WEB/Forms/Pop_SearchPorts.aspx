<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Pop_SearchPorts" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchPorts (module 21): the ports it finds by name; the chosen row hands back its IdPort. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <script type="text/javascript">
    function onSelectRecordGridObout(records) { var id; for (var i = 0; i < records.length; i++) id = records[i].IdPort;
        window.opener.__doPostBack('<%= HttpUtility.JavaScriptStringEncode((Request.QueryString["controlClientId"] ?? "").Replace("_", "$")) %>', id); window.close(); }
    </script>
    <obougrid:Grid ID="grdPorts" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdPort" Visible="false" />
        <obougrid:Column DataField="LOCODE" HeaderText="<%$ Resources:SupplyTrack, LOCODE %>" />
        <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
        <obougrid:Column DataField="City" HeaderText="<%$ Resources:SupplyTrack, City %>" />
        <obougrid:Column DataField="State" HeaderText="<%$ Resources:SupplyTrack, State %>" />
        <obougrid:Column DataField="Country" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
