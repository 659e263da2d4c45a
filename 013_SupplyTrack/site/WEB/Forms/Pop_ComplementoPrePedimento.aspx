<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ComplementoPrePedimento" %>
<%-- Pop_ComplementoPrePedimento (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:UpdatePanel ID="upDetalles" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:DataGrid ID="grdDetalles" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnItemDataBound="grdDetalles_ItemDataBound">
      <Columns>
        <asp:BoundColumn Visible="false" DataField="IdDetallePrepedimento" />
        <asp:BoundColumn Visible="false" DataField="IdFactura" />
        <asp:HyperLinkColumn DataTextField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" DataNavigateUrlField="IdFactura" DataNavigateUrlFormatString="../../Formas/Facturas.aspx?TipoFactura=TipoFactura&amp;IdFactura={0}" Target="_blank" />
        <asp:BoundColumn DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <asp:BoundColumn DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
        <asp:BoundColumn DataField="Parte" HeaderText="<%$ Resources:SupplyTrack, Part %>" />
        <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:BoundColumn DataField="PaisOrigen" HeaderText="<%$ Resources:SupplyTrack, OriginCountry %>" />
        <asp:BoundColumn DataField="CertificadoOrigen" HeaderText="<%$ Resources:SupplyTrack, CertificateOfOrigin %>" />
        <asp:BoundColumn DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" />
        <asp:BoundColumn DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
        <asp:BoundColumn DataField="CantidadUMCPedimento" HeaderText="<%$ Resources:SupplyTrack, CantidadUMCPedimento %>" />
        <asp:BoundColumn DataField="UMCPedimento" />
        <asp:BoundColumn DataField="CantidadUMT" HeaderText="<%$ Resources:SupplyTrack, QtyUMT %>" />
        <asp:BoundColumn DataField="UMT" HeaderText="<%$ Resources:SupplyTrack, UMT %>" />
        <asp:BoundColumn DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
        <asp:BoundColumn DataField="ImporteUSD" HeaderText="<%$ Resources:SupplyTrack, AmountUSD %>" />
        <asp:BoundColumn DataField="ValorComercial" HeaderText="<%$ Resources:SupplyTrack, ValueCommercial %>" />
        <asp:BoundColumn DataField="ValorAduana" HeaderText="<%$ Resources:SupplyTrack, CustomValue %>" />
        <asp:BoundColumn DataField="ValorAgregado" HeaderText="<%$ Resources:SupplyTrack, ValueAdded %>" />
        <asp:BoundColumn DataField="Seccion" HeaderText="<%$ Resources:SupplyTrack, Section %>" />
        <asp:BoundColumn DataField="Tasa" HeaderText="<%$ Resources:SupplyTrack, TaxRate %>" />
        <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtQty" runat="server" Visible='<%# Convert.ToString(Eval("IdFactura")) != "" %>' /></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Select %>" /> <asp:CheckBox ID="cbSelect" runat="server" Visible='<%# Convert.ToString(Eval("IdFactura")) != "" %>' /></ItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, InvoiceTariffItem %>" DataField="FraccionFactura" />
        <asp:BoundColumn DataField="FraccionPartida" HeaderText="<%$ Resources:SupplyTrack, FraccionPartida %>" />
        <asp:BoundColumn DataField="TipoFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceType %>" />
      </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
</asp:Content>
