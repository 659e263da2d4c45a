<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ComplementoPrePedimento" %>
<%-- Pop_ComplementoPrePedimento (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:UpdatePanel ID="upDetalles" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:DataGrid ID="grdDetalles" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnItemDataBound="grdDetalles_ItemDataBound">
      <Columns>
        <asp:BoundColumn DataField="IdDetallePrepedimento" />
        <asp:BoundColumn DataField="IdFactura" />
        <asp:HyperLinkColumn DataTextField="NumeroFactura" DataNavigateUrlField="IdFactura" DataNavigateUrlFormatString="../../Formas/Facturas.aspx?TipoFactura=TipoFactura&amp;IdFactura={0}" Target="_blank" />
        <asp:BoundColumn DataField="Item" />
        <asp:BoundColumn DataField="Fraccion" />
        <asp:BoundColumn DataField="Parte" />
        <asp:BoundColumn DataField="Descripcion" />
        <asp:BoundColumn DataField="PaisOrigen" />
        <asp:BoundColumn DataField="CertificadoOrigen" />
        <asp:BoundColumn DataField="CantidadUMC" />
        <asp:BoundColumn DataField="UMC" />
        <asp:BoundColumn DataField="CantidadUMCPedimento" />
        <asp:BoundColumn DataField="UMCPedimento" />
        <asp:BoundColumn DataField="CantidadUMT" />
        <asp:BoundColumn DataField="UMT" />
        <asp:BoundColumn DataField="PrecioUnitario" />
        <asp:BoundColumn DataField="ImporteUSD" />
        <asp:BoundColumn DataField="ValorComercial" />
        <asp:BoundColumn DataField="ValorAduana" />
        <asp:BoundColumn DataField="ValorAgregado" />
        <asp:BoundColumn DataField="Seccion" />
        <asp:BoundColumn DataField="Tasa" />
        <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtQty" runat="server" Visible='<%# Convert.ToString(Eval("IdFactura")) != "" %>' /></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate>Select <asp:CheckBox ID="cbSelect" runat="server" Visible='<%# Convert.ToString(Eval("IdFactura")) != "" %>' /></ItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn DataField="FraccionFactura" />
        <asp:BoundColumn DataField="FraccionPartida" />
        <asp:BoundColumn DataField="TipoFactura" />
      </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
</asp:Content>
