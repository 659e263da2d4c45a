<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchMaxMinEvent" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchMaxMinEvent (module 09): the pop-up of the max/min event search box (SupplyTrackSearchMaxMinEvent): the
     company's events (filterParam: the id's beginning); the chosen row's IdMaxMinEvent is posted back to the opener's
     controlClientId (opened from the menu, with no opener, it only lists them). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <script type="text/javascript">
    function onSelectRecordGridObout(records) { var id; for (var i = 0; i < records.length; i++) id = records[i].IdMaxMinEvent;
        if (window.opener) window.opener.__doPostBack('<%= HttpUtility.JavaScriptStringEncode((Request.QueryString["controlClientId"] ?? "").Replace("_", "$")) %>', id); if (window.opener) window.close(); }
    </script>
    <obougrid:Grid ID="grdMaxMinEvent" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
        <Columns>
            <obougrid:Column Visible="false" DataField="IdMaxMinEvent" HeaderText="<%$ Resources:SupplyTrack, Event %>" />
            <obougrid:Column DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
            <obougrid:Column DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, PartModel %>" />
            <obougrid:Column DataField="RequiredQty" HeaderText="<%$ Resources:SupplyTrack, RequiredQuantity %>" />
        </Columns>
    </obougrid:Grid>
</asp:Content>
