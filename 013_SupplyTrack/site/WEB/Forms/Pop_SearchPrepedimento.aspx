<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchPrepedimento" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchPrepedimento (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <script type="text/javascript">
    function onSelectRecordGridObout(records) { var id; for (var i = 0; i < records.length; i++) id = records[i].IdPrepedimento;
        window.opener.__doPostBack('<%= HttpUtility.JavaScriptStringEncode((Request.QueryString["controlClientId"] ?? "").Replace("_", "$")) %>', id); window.close(); }
    </script>
    <obougrid:Grid ID="grdPedimento" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column DataField="IdPrepedimento" Visible="false" />
        <obougrid:Column DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, NumPedimento %>" />
        <obougrid:Column DataField="Referencia" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
        <obougrid:Column DataField="OperationType" HeaderText="<%$ Resources:SupplyTrack, OperationType %>" />
        <obougrid:Column DataField="Patente" HeaderText="<%$ Resources:SupplyTrack, Patente %>" />
        <obougrid:Column DataField="FechaPago" HeaderText="<%$ Resources:SupplyTrack, FechaPago %>" DataFormatString="{0:d}"><TemplateSettings TemplateId="DateTemplate" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="DateTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
</asp:Content>
