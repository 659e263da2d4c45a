<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Out_AddPurchaseInvoicePartDetails" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblErrorMessage" runat="server" />
    <div id="lblMainTitle" runat="server"></div>
    <input type="button" id="Button1" runat="server" style="display:none" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Button ID="btnShowMessages" Text="<%$ Resources:SupplyTrack, ShowMessages %>" runat="server" OnClick="btnShowMessages_Click" />
    <asp:Button ID="btnReload" Text="<%$ Resources:SupplyTrack, Reload %>" runat="server" OnClick="btnReload_Click" />
    <obougrid:Grid ID="grdPurchaseInvoiceItems" runat="server" AutoGenerateColumns="false" Onrebind="grdPurchaseInvoiceItems_rebind" OnUpdateCommand="grdPurchaseInvoiceItems_update" OnDeleteCommand="grdPurchaseInvoiceItems_delete">
      <Columns>
        <obougrid:Column DataField="IdDetalleFactura" Visible="false" />
        <obougrid:Column DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, TariffItemDescription %>" DataField="DescFraccion" />
        <obougrid:Column DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <obougrid:Column DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="CantidadUMP" HeaderText="<%$ Resources:SupplyTrack, QuantityUMP %>" />
        <obougrid:Column DataField="UMP" HeaderText="<%$ Resources:SupplyTrack, UMP %>" />
        <obougrid:Column DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" />
        <obougrid:Column DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
        <obougrid:Column DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
        <obougrid:Column DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
        <obougrid:Column DataField="ReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="newRecord" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="EditMode" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <input type="button" id="btnAddNewItem" runat="server" />
    <input type="button" id="btnAddNewItemOrderDetail" runat="server" />
    <obougrid:Grid ID="grdRelatedPurchaseItems" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="NumeroOrden" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
        <obougrid:Column DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <obougrid:Column DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
        <obougrid:Column DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="FechaEntrega" HeaderText="<%$ Resources:SupplyTrack, DeliveryDate %>" />
        <obougrid:Column DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" />
        <obougrid:Column DataField="CantidadPorFacturarUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityToInvoiceUMC %>" />
        <obougrid:Column DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
        <obougrid:Column DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="newRelatedPurchaseItem" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="UmcQuantityNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="DeleteOrderItem" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="DateTempl" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <input type="button" id="btnSaveAllChanges" runat="server" />
    <input type="button" id="btnDeleteAll" runat="server" />
</asp:Content>
