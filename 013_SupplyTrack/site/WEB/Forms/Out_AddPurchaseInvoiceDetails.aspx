<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Forms.Out_AddPurchaseInvoiceDetails" %>
<%@ Register TagPrefix="suppcont" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%@ Register TagPrefix="dramspli" Namespace="DrameTec.Splitter2" Assembly="DrameTec.Splitter2" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <link id="lnkCSS" runat="server" />
    <asp:Label ID="lblErrorMessage" runat="server" />
    <suppcont:CustomPostBack ID="evtWarningOff" runat="server" />
    <dramspli:HorizontalSplitter ID="splFindPart" runat="server" />
    <asp:UpdatePanel ID="updPart" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:TextBox ID="txtSearchPart" runat="server" />
    <input type="button" id="btnOpenSearchPart" value="<%$ Resources:SupplyTrack, SearchPart %>" runat="server" />
    <asp:Button ID="ButtonValidarPart" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValidarPart_Click" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <dramspli:HorizontalSplitter ID="splOrders" runat="server" />
    <div id="ordersTitle" runat="server"></div>
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdPurchaseOrders" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="grdPurchaseOrders_OnClientSelect">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdOrden" />
        <obougrid:Column DataField="NumeroOrden" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
        <obougrid:Column DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
        <obougrid:Column DataField="FechaCreacion" HeaderText="<%$ Resources:SupplyTrack, CreationDate %>" />
        <obougrid:Column DataField="FechaEntrega" HeaderText="<%$ Resources:SupplyTrack, DeliveryDate %>" />
        <obougrid:Column DataField="Ubicacion" HeaderText="<%$ Resources:SupplyTrack, Location %>" />
        <obougrid:Column DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="DateTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:HiddenField ID="hdnHeigthOrders" runat="server" />
    <dramspli:HorizontalSplitter ID="splOrderItemsInvoiceItems" runat="server" />
    <table id="tblGridPurcharseOrderItems" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdPurchaseOrderItems" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdPurchaseOrderItems_update" OnRebind="grdPurchaseOrderItems_RebindGrid" OnRowDataBound="grdPurchaseOrderItems_RowDataBound">
      <Columns>
        <obougrid:Column><TemplateSettings TemplateId="Hazmat" /></obougrid:Column>
        <obougrid:Column><TemplateSettings TemplateId="SelectTemplate" /></obougrid:Column>
        <obougrid:Column DataField="IdOrden" Visible="false" />
        <obougrid:Column DataField="IdPartesXOrdenCompra" Visible="false" />
        <obougrid:Column DataField="NumeroOrden" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
        <obougrid:Column DataField="ReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>" />
        <obougrid:Column DataField="LstReleaseDetail"><TemplateSettings TemplateId="SelectEventTemplate" /></obougrid:Column>
        <obougrid:Column DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <obougrid:Column DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
        <obougrid:Column DataField="NumeroParteXProveedor" HeaderText="<%$ Resources:SupplyTrack, SupplierPartNumber %>" />
        <obougrid:Column DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="FechaEntrega" HeaderText="<%$ Resources:SupplyTrack, DeliveryDate %>" />
        <obougrid:Column DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" />
        <obougrid:Column DataField="CantidadPorFacturarUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityToInvoiceUMC %>" />
        <obougrid:Column DataField="ReleaseQuantity" HeaderText="<%$ Resources:SupplyTrack, ReleaseQuantity %>" />
        <obougrid:Column DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
        <obougrid:Column DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
        <obougrid:Column DataField="CantidadUMP" Visible="false" />
        <obougrid:Column><TemplateSettings TemplateId="MaxMinEvent" /></obougrid:Column>
        <obougrid:Column DataField="MaxMinEvent" Visible="false" />
        <obougrid:Column DataField="IdMaxMinEvent" Visible="false" />
        <obougrid:Column Visible="false" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="SelectTemplate" runat="server"><Template><asp:HiddenField ID="hdnEnableSelection" runat="server" Value="true" /><input type="checkbox" name="chkSelect" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <input type="text" name="txtQuantity" value='<%# Eval("CantidadPorFacturarUMC") %>' /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitaryPrice %>" /> <input type="text" name="txtUnitaryPrice" value='<%# Eval("PrecioUnitario") %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="MaxMinEvent" runat="server"><Template><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaxMinEvent %>" /> <asp:DropDownList ID="cmbMaxMinEvent" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="SelectEventTemplate" runat="server"><Template><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseEvent %>" /> <asp:DropDownList ID="cmbReleaseEvent" runat="server" /><asp:Label ID="lblMaxMinEventDate" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="Hazmat" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdPurchaseInvoiceItems" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="NumeroOrden" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
        <obougrid:Column DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <obougrid:Column DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
        <obougrid:Column DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="FechaEntrega" HeaderText="<%$ Resources:SupplyTrack, DeliveryDate %>" />
        <obougrid:Column DataField="CantidadPorFacturarUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityToInvoiceUMC %>" />
        <obougrid:Column DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" />
        <obougrid:Column DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
        <obougrid:Column DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
        <obougrid:Column DataField="ReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>" />
        <obougrid:Column DataField="ReleaseQuantity" HeaderText="<%$ Resources:SupplyTrack, ReleaseQuantity %>" />
        <obougrid:Column DataField="LstMaxMinEvent" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="newRecord" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="UnitPriceNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="UmcQuantityNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="AddOrderItem" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="DateTemp" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="ReleaseNumberView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="MaxMinEvent3" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="HazmatInvoiceItems" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <input type="button" id="btnSaveAllChanges" runat="server" onclick="SaveAllChanges()" />
    <asp:HiddenField ID="hdnOrder" runat="server" />
    <asp:HiddenField ID="hdnEnableUnitPrice" runat="server" />
    <asp:HiddenField ID="hdnOrderStatus" runat="server" />
    <asp:HiddenField ID="hdnIdOrderSelected" runat="server" />
    <asp:HiddenField ID="hdnOrderDetailStatus" runat="server" />
    <asp:HiddenField ID="hdnSearchStatus" runat="server" />
    <asp:HiddenField ID="hdnCompanyOrSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdTipoMaterial" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnIdFactura" runat="server" />
    <asp:HiddenField ID="hddnAllowZeroUP" runat="server" />
    <asp:HiddenField ID="hdnServices" runat="server" />
    <dramwind:Dialog ID="dlgMessage" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Label ID="Label2" runat="server" />
    <asp:CheckBox ID="chkWarningOff" runat="server" />
    <dramwind:Dialog ID="DlgMeasureUnitSupplier" runat="server" />
    <asp:HiddenField ID="dlgHdnItem" runat="server" />
    <asp:HiddenField ID="dlgHdnIdParteXOrdenCompra" runat="server" />
    <asp:HiddenField ID="dlgHdnFactorBD" runat="server" />
    <asp:Label ID="dlgLabelQuantityPO" runat="server" />
    <asp:Label ID="dlgLabelUnitMeasurePO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConversionFactor %>" /> <asp:TextBox ID="dlgTxtConvertionFactor" runat="server" />
    UMT <asp:DropDownList ID="cmbUMT" runat="server" />
    <asp:Label ID="dlglblMessage" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <input type="text" id="txtRelseaseRefrence" runat="server" />
<script type="text/javascript">
// an order picked lists its lines (the lines grid's update command with the order's IdOrden, as Obout's grid sends it)
function grdPurchaseOrders_OnClientSelect(records) {
    document.forms[0].elements['<%= grdPurchaseOrderItems.UniqueID %>'].value = 'update|IdOrden=' + encodeURIComponent(records[0].IdOrden);
    document.forms[0].submit();
}
// the lines ticked go to the invoice (the opener's invoice lines grid, "Rel": eight values a line: order line, quantity, unit price,
// inventory event, release event, release reference (or the marks of a line with or without its release event), unit, factor)
function SaveAllChanges() {
    var items = [], rows = document.querySelectorAll('table[id$="grdPurchaseOrderItems"] tr[data-record]');
    for (var i = 0; i < rows.length; i++) {
        var row = rows[i], value = function (selector, none) { var e = row.querySelector(selector); return e && e.value ? e.value : none; };
        if (!row.querySelector('input[name="chkSelect"]').checked || value('input[id*="hdnEnableSelection"]') == 'false') continue;
        var record = new URLSearchParams(row.getAttribute('data-record')), release = value('select[id*="cmbReleaseEvent"]', '-1');
        items.push(record.get('IdPartesXOrdenCompra'), value('input[name="txtQuantity"]', '0'), value('input[name="txtUnitaryPrice"]', '0'),
            value('select[id*="cmbMaxMinEvent"]', '-1'), release, release != '-1' ? '\u2193' : value('input[id$="txtRelseaseRefrence"]', '\u2191'),
            record.get('UMC') || '-', '1');
    }
    if (!items.length) return;
    var opener = window.opener.document.forms[0];
    opener.querySelector('input[name$="grdPurchaseInvoiceItems"]').value = 'update|ItemType=Rel&LstOrderItems=' + encodeURIComponent(items.join('|'));
    opener.submit();
    window.close();
}
</script>
</form>
</body>
</html>
