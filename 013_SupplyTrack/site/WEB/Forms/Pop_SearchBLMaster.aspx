<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchBLMaster" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <div id="H1" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <script type="text/javascript">
    function onSelectRecordGridObout(records) { var id; for (var i = 0; i < records.length; i++) id = records[i].IdBLMaster;
        window.opener.__doPostBack('<%= HttpUtility.JavaScriptStringEncode((Request.QueryString["controlClientId"] ?? "").Replace("_", "$")) %>', id); window.close(); }
    </script>
    <obougrid:Grid ID="grdBLMaster" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdBLMaster" Visible="false" />
        <obougrid:Column DataField="BLMasterNumber" HeaderText="<%$ Resources:SupplyTrack, BLMasterNumber %>" />
        <obougrid:Column DataField="Carrier" HeaderText="<%$ Resources:SupplyTrack, Carrier %>" />
      </Columns>
    </obougrid:Grid>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
