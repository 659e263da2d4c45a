<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchPickupRequest" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchPickupRequest (module 16) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <script type="text/javascript">
    function onSelectRecordGridObout(records) { var id; for (var i = 0; i < records.length; i++) id = records[i].IdPickupRequest;
        window.opener.__doPostBack('<%= HttpUtility.JavaScriptStringEncode((Request.QueryString["controlClientId"] ?? "").Replace("_", "$")) %>', id); window.close(); }
    </script>
    <obougrid:Grid ID="grdPickupRequest" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" AutoGenerateColumns="false">
        <Columns>
            <obougrid:Column Visible="false" DataField="IdPickupRequest" />
            <obougrid:Column DataField="Carrier" HeaderText="<%$ Resources:SupplyTrack, Carrier %>" />
            <obougrid:Column DataField="Supplier" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
        </Columns>
    </obougrid:Grid>
</asp:Content>
