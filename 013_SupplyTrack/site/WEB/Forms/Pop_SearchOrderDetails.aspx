<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Pop_SearchOrderDetails" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchOrderDetails (module 08): the order lines its opener asks for; the chosen row's IdPartesXOrdenCompra is
     posted back to the opener's controlClientId. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <script type="text/javascript">
    function onSelectRecordGridObout(records) { var id; for (var i = 0; i < records.length; i++) id = records[i].IdPartesXOrdenCompra;
        window.opener.__doPostBack('<%= HttpUtility.JavaScriptStringEncode((Request.QueryString["controlClientId"] ?? "").Replace("_", "$")) %>', id); window.close(); }
    </script>
    <obougrid:Grid ID="grdOrderDetails" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdPartesXOrdenCompra" />
        <obougrid:Column DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <obougrid:Column DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
        <obougrid:Column DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
