<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Out_AddPurchaseInvoicePartDetails" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblErrorMessage" runat="server" />
    <div id="lblMainTitle" runat="server"></div>
    <input type="button" id="Button1" runat="server" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Button ID="btnShowMessages" Text="Show messages" runat="server" OnClick="btnShowMessages_Click" />
    <asp:Button ID="btnReload" Text="<%$ Resources:SupplyTrack, Reload %>" runat="server" OnClick="btnReload_Click" />
    <obougrid:Grid ID="grdPurchaseInvoiceItems" runat="server" AutoGenerateColumns="false" Onrebind="grdPurchaseInvoiceItems_rebind">
      <Columns>
        <obougrid:Column DataField="Item" />
        <obougrid:Column DataField="DescFraccion" />
        <obougrid:Column DataField="NumeroParteCompania" />
        <obougrid:Column DataField="Descripcion" />
        <obougrid:Column DataField="CantidadUMP" />
        <obougrid:Column DataField="UMP" />
        <obougrid:Column DataField="CantidadUMC" />
        <obougrid:Column DataField="UMC" />
        <obougrid:Column DataField="PrecioUnitario" />
        <obougrid:Column DataField="Total" />
        <obougrid:Column DataField="ReleaseNumber" />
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
        <obougrid:Column DataField="NumeroOrden" />
        <obougrid:Column DataField="Item" />
        <obougrid:Column DataField="NumeroParte" />
        <obougrid:Column DataField="Descripcion" />
        <obougrid:Column DataField="FechaEntrega" />
        <obougrid:Column DataField="CantidadUMC" />
        <obougrid:Column DataField="CantidadPorFacturarUMC" />
        <obougrid:Column DataField="UMC" />
        <obougrid:Column DataField="PrecioUnitario" />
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
