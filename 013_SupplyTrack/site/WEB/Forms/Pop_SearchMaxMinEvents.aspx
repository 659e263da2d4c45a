<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchMaxMinEvent" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchMaxMinEvents: Pop_SearchMaxMinEvent at the path Pag_CompleteInvoiceCFDI's max/min event buttons open it: the
     company's events (filterParam: the id's beginning); the chosen row's IdMaxMinEvent is posted back to the opener's
     controlClientId. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <script type="text/javascript">
    function onSelectRecordGridObout(records) { var id; for (var i = 0; i < records.length; i++) id = records[i].IdMaxMinEvent;
        window.opener.__doPostBack('<%= HttpUtility.JavaScriptStringEncode((Request.QueryString["controlClientId"] ?? "").Replace("_", "$")) %>', id); window.close(); }
    </script>
    <obougrid:Grid ID="grdMaxMinEvent" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
        <Columns>
            <obougrid:Column Visible="false" DataField="IdMaxMinEvent" />
            <obougrid:Column DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
            <obougrid:Column DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, PartModelDescription %>" />
            <obougrid:Column DataField="RequiredQty" HeaderText="<%$ Resources:SupplyTrack, RequiredQty %>" />
        </Columns>
    </obougrid:Grid>
</asp:Content>
