<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddPrepaid" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_AddPrepaid (?value=IdInvoice): an invoice's bank account movements and the prepaid advances applied to it. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="Manager" runat="server" />
    <asp:HiddenField ID="hdnIdInvoice" runat="server" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdMovimiento" runat="server" />
    <asp:HiddenField ID="hdnReferencia" runat="server" />
    <asp:HiddenField ID="hdnNumeroCuenta" runat="server" />
    <asp:HiddenField ID="hdnBanco" runat="server" />
    <asp:HiddenField ID="hdnEntidad" runat="server" />
    <asp:HiddenField ID="hdnCantidad" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="lblMovements" runat="server" />
    <obougrid:Grid ID="grdMovements" runat="server" OnRebind="grdMovements_Rebind" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdMovimiento" />
        <obougrid:Column DataField="Referencia" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
        <obougrid:Column DataField="NumeroCuenta" HeaderText="<%$ Resources:SupplyTrack, AccountNumber %>" />
        <obougrid:Column DataField="Banco" HeaderText="<%$ Resources:SupplyTrack, Bank %>" />
        <obougrid:Column DataField="Fecha" HeaderText="<%$ Resources:SupplyTrack, Date %>" DataFormatString="{0:d}" />
        <obougrid:Column DataField="Importe" HeaderText="<%$ Resources:SupplyTrack, Amount %>" />
        <obougrid:Column DataField="Saldo" HeaderText="<%$ Resources:SupplyTrack, Saldo %>" />
        <obougrid:Column DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="CheckTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Label ID="lblAdvances" runat="server" />
    <obougrid:Grid ID="grdAdvance" runat="server" OnDeleteCommand="grdAdvance_DeleteCommand" OnInsertCommand="grdAdvance_InsertCommand" OnUpdateCommand="grdAdvance_UpdateCommand" OnRebind="grdAdvance_Rebind" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdMovimiento" />
        <obougrid:Column DataField="Referencia" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
        <obougrid:Column DataField="NumeroCuenta" HeaderText="<%$ Resources:SupplyTrack, AccountNumber %>" />
        <obougrid:Column DataField="Banco" HeaderText="<%$ Resources:SupplyTrack, Bank %>" />
        <obougrid:Column DataField="Entidad" HeaderText="<%$ Resources:SupplyTrack, Entity %>" />
        <obougrid:Column DataField="Cantidad" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="EditIdMovimientoTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="EditReferenciaTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="EditNumeroCuentaTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="EditBancoTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="EditEntidadTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="TemplateNew" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="GridTemplate1" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <input type="button" id="btnClose" runat="server" />
</asp:Content>
