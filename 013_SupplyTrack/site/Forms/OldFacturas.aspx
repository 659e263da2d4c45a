<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Forms.OldFacturas" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- OldFacturas (module 10): the old commercial invoice form, header and items. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Facturas" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:DropDownList ID="cmbCliente" runat="server" />
    <asp:RequiredFieldValidator ID="reqUser" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtObserv" Enabled="false" />
    <asp:CustomValidator ID="CusValidator" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" />
    <asp:Label ID="lblOrden" runat="server" />
    <div id="lblMensajeDetalleOrdenOrden" runat="server"></div>
    <asp:LinkButton ID="lnkNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <asp:LinkButton ID="lnkConsulta" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" />
    <asp:RequiredFieldValidator ID="reqItem" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Detalle" ControlToValidate="txtItem" />
    <asp:RequiredFieldValidator ID="reqPartePlanta" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" Enabled="false" ValidationGroup="Detalle" ControlToValidate="txtPartePlanta" />
    <asp:RequiredFieldValidator ID="reqParteproveedor" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" Enabled="false" ValidationGroup="Detalle" ControlToValidate="txtParteProveedor" />
    <asp:RequiredFieldValidator ID="reqCantidadUMP" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Detalle" ControlToValidate="txtCantidadUMP" />
    <asp:RequiredFieldValidator ID="reqCantidadUMC" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Detalle" ControlToValidate="txtCantidadUMC" />
    <asp:RequiredFieldValidator ID="reqPrecio" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ValidationGroup="Detalle" ControlToValidate="txtPrecioUnitarioN" />
    <img id="Img1" runat="server" alt="" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <table><tr><td id="trContenido" runat="server"></td></tr></table>
    <table><tr id="trInterface" runat="server"><td></td></tr></table>
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="ButtonNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="ButtonNuevo_Click" CausesValidation="false" />
    <asp:Button ID="ButtonConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="ButtonConsultar_Click" CausesValidation="false" />
    <asp:Label ID="lblFacturasCompraVenta" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <table><tr id="trTipoFactura" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceType %>" /> <asp:RadioButtonList ID="rbtnTipoFactura" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rbtnTipoFactura_SelectedIndexChanged"><asp:ListItem Value="Venta" /><asp:ListItem Value="Compra" /></asp:RadioButtonList>
    <input type="hidden" id="txtIdFactura" runat="server" />
    <input type="hidden" id="txtTipoFactura" runat="server" />
    <input type="hidden" id="txtNuevo" runat="server" />
    <input type="hidden" id="txtIdOrdenCompra" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceType %>" /> <asp:RadioButtonList ID="rbtnlTipo" runat="server" />
    <asp:RequiredFieldValidator ID="reqTipo" runat="server" ControlToValidate="rbtnlTipo" />
    <table><tr id="trFolio" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Folio %>" /> <asp:TextBox ID="txtFolio" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="cmbUbicacionProveedor" />
    <asp:RegularExpressionValidator ID="revFolio" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFolio" ValidationExpression=".*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtFechaFactura" runat="server" />
    <dramcale:Calendar ID="Calendar1" runat="server" />
    <asp:CompareValidator ID="compFechaFactura" runat="server" ControlToValidate="txtFechaFactura" Operator="DataTypeCheck" Type="Date" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="cmbUbicacionProveedor" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtFechaFactura" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlExtender="MaskedEditExtender2" ControlToValidate="txtFechaFactura" />
    <table><tr id="trProveedor" runat="server"><td></td></tr></table>
    <asp:Label ID="lblProveedorCliente" runat="server" />
    <input type="hidden" id="txtIdProveedorCliente" runat="server" />
    <input type="text" id="txtProveedor" runat="server" />
    <asp:Button ID="btnDetalleProveedor" Text="<%$ Resources:SupplyTrack, SupplierDetail %>" runat="server" OnClick="btnDetalleProveedor_Click" CausesValidation="false" />
    <input type="button" id="btnProveedores" value="<%$ Resources:SupplyTrack, Suppliers %>" runat="server" />
    <asp:RequiredFieldValidator ID="reqProveedor" runat="server" ControlToValidate="txtProveedor" />
    <asp:Label ID="lblEmpresa" runat="server" />
    <input type="text" id="txtCompania" runat="server" />
    <table><tr id="trProveedorCliente" runat="server"><td></td></tr></table>
    <div id="lstProveedorCliente" runat="server"></div>
    <div id="lstDatosCompania" runat="server"></div>
    <table><tr id="trUbicacionProveedor" runat="server"><td></td></tr></table>
    <img id="ImgUbicacionProveedor" runat="server" alt="" />
    <asp:Label ID="lblUbicacionProveedor" runat="server" />
    <asp:DropDownList ID="cmbUbicacionProveedor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbUbicacionProveedor_SelectedIndexChanged" />
    <asp:CompareValidator ID="cmpUbicacionProveedor2" runat="server" ControlToValidate="cmbUbicacionProveedor" Operator="DataTypeCheck" Type="String" />
    <div id="lstUbicacionProveedor" runat="server"></div>
    <table><tr id="trOrdenCompra" runat="server"><td></td></tr></table>
    <table><tr><td id="tdlblOrdenCompra" runat="server"></td></tr></table>
    <asp:Label ID="lblOrdenCompra" runat="server" />
    <table><tr><td id="tdOrdenCompra" runat="server"></td></tr></table>
    <asp:TextBox ID="txtOrdenCompra" runat="server" />
    <asp:Button ID="btnDetalleOrden" Text="<%$ Resources:SupplyTrack, OrderDetail %>" runat="server" OnClick="btnDetalleOrden_Click" CausesValidation="false" />
    <input type="button" id="btnOrdenCompra" value="<%$ Resources:SupplyTrack, PurchaseOrder %>" runat="server" />
    <table><tr><td id="tdOCEspacio" runat="server"></td></tr></table>
    <table><tr><td id="tdCompradorVendedor" runat="server"></td></tr></table>
    <img id="imgCompradorVendedor" runat="server" alt="" />
    <asp:Label ID="lblCompradorVendedor" runat="server" />
    <asp:DropDownList ID="cmbLogin" runat="server"><asp:ListItem Value="-1" Text="(---)" /></asp:DropDownList>
    <asp:CompareValidator ID="CompareValidator2" runat="server" ControlToValidate="cmbEntidad" Operator="DataTypeCheck" Type="String" />
    <table><tr id="trMoneda" runat="server"><td></td></tr></table>
    <img id="imgMoneda" runat="server" alt="" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="cboMoneda" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboMoneda_SelectedIndexChanged" />
    <input type="button" id="btnMonedas" value="<%$ Resources:SupplyTrack, Currencies %>" runat="server" />
    <asp:RangeValidator ID="RangeValidator5" runat="server" ControlToValidate="cboMoneda" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <img id="imgCondicionPago" runat="server" alt="" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentTerms %>" /> <asp:DropDownList ID="cmoCondicionesPago" runat="server" />
    <input type="button" id="btnCondiciones" value="<%$ Resources:SupplyTrack, PaymentTerms %>" runat="server" />
    <table><tr id="trFactorMoneda" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyFactor %>" /> <asp:TextBox ID="txtFactorMoneda" runat="server" />
    <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtFactorMoneda" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bank %>" /> <asp:DropDownList ID="cmoBancos" runat="server" />
    <input type="button" id="btnBancos" value="<%$ Resources:SupplyTrack, Banks %>" runat="server" />
    <table><tr id="trTipoCambio" runat="server"><td></td></tr></table>
    <table><tr><td id="tdTipoCambio" runat="server"></td></tr></table>
    <table><tr><td id="tdTipoCambioText" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeRate %>" /> <asp:TextBox ID="txtTipoCambio" runat="server" />
    <asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="txtTipoCambio" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <table><tr><td id="tdEspacio" runat="server"></td></tr></table>
    <table><tr><td id="tdIncoterm" runat="server"></td></tr></table>
    <img id="imgIncoterm" runat="server" alt="" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Incoterm %>" /> <asp:DropDownList ID="cboIncoterm" runat="server" />
    <input type="button" id="btnIncoterms" value="Incoterms" runat="server" />
    <asp:RangeValidator ID="RangeValidator4" runat="server" ControlToValidate="cboIncoterm" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <table><tr id="trValorFactura" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValorFactura %>" /> <asp:TextBox ID="txtValorFactura" runat="server" />
    <table><tr id="trTipoEntidad" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityType %>" /> <asp:DropDownList ID="cmbTipoEntidad" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbTipoEntidad_SelectedIndexChanged" />
    <asp:CompareValidator ID="cmpTipEntidad" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cmbTipoEntidad" Operator="DataTypeCheck" Type="String" />
    <input type="text" id="txtTransportista" runat="server" />
    <asp:Button ID="btnDesplegarTransportista" Text="<%$ Resources:SupplyTrack, SearchCarrier %>" runat="server" OnClick="btnDesplegarTransportista_Click" CausesValidation="false" />
    <asp:Label ID="lblTransportista" runat="server" />
    <input type="hidden" id="txtIdTransportista" runat="server" />
    <asp:HyperLink ID="lnkGuia" runat="server" />
    <input type="button" id="btnTransportista" value="<%$ Resources:SupplyTrack, Carrier %>" runat="server" />
    <table><tr id="trEntidad" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Entity %>" /> <asp:DropDownList ID="cmbEntidad" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbEntidad_SelectedIndexChanged"><asp:ListItem Value="-1" Text="(---)" /></asp:DropDownList>
    <asp:CompareValidator ID="cmpEntidad" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cmbEntidad" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TotalValue %>" /> <asp:TextBox ID="txtValorTotal" runat="server" />
    <table><tr id="trUbicacion" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <asp:DropDownList ID="cmbUbicacion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbUbicacion_SelectedIndexChanged"><asp:ListItem Value="-1" Text="(---)" /></asp:DropDownList>
    <asp:CompareValidator ID="CompareValidator6" runat="server" ControlToValidate="cmbEntidad" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DollarValue %>" /> <asp:TextBox ID="txtValorDolar" runat="server" />
    <table><tr id="trFletes" runat="server"><td></td></tr></table>
    <div id="lstUbicacion" runat="server"></div>
    <table><tr><td id="tdCargosAd" runat="server"></td></tr></table>
    <table><tr><td id="tdCargosAdText" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FreightAndOthers %>" /> <asp:TextBox ID="txtFleteOtros" runat="server" />
    <asp:Button ID="btnCalcularCargosAd" Text="<%$ Resources:SupplyTrack, CalculateAdditionalCharges %>" runat="server" OnClick="btnCalcularCargosAd_Click" CausesValidation="false" />
    <table><tr id="trParte" runat="server"><td></td></tr></table>
    <img id="imgNumeroParteCompania" runat="server" alt="" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CompanyPart %>" /> <asp:TextBox ID="txtParteCompania" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderNumber %>" /> <asp:TextBox ID="txtNumeroOrden" runat="server" />
    <table><tr id="trObservaciones" runat="server"><td></td></tr></table>
    <table><tr><td id="tdlblObservaciones" runat="server"></td></tr></table>
    <div id="divObservaciones" runat="server"></div>
    <textarea id="txtObserv" runat="server"></textarea>
    <img id="imgActivo" runat="server" alt="" />
    <asp:CheckBox ID="chkActivo" runat="server" Checked="true" />
    <table><tr><td id="tdObsBoton" runat="server"></td></tr></table>
    <table><tr><td id="tdCargosAdicionales" runat="server"></td></tr></table>
    <asp:DataGrid ID="grdCargosAdicionales" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="IdCatalogo" Visible="false" />
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtImporteCargo" runat="server" Text="0" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <table><tr id="trImagen" runat="server"><td></td></tr></table>
    <input type="button" id="btnImagen" value="<%$ Resources:SupplyTrack, Image %>" runat="server" onclick="window.open('Imagenes.aspx?Tipo=2&IdFactura=' + Facturas.txtIdFactura.value,null,'width=800,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')" />
    <asp:ValidationSummary ID="valErrores" runat="server" />
    <div id="divAgregarParte"></div>
    <asp:Label ID="lblVentanaBuscarPartOrdenes" runat="server" />
    <table><tr id="trOrdenBuscar" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderToSearch %>" /> <asp:TextBox ID="txtOrdenBuscar" runat="server" />
    <input type="hidden" id="txtIdOrden1" runat="server" />
    <asp:Label ID="lblParteModeloBuscar" runat="server" />
    <input type="text" id="txtParteBuscar" runat="server" />
    <asp:Button ID="btnBuscarParteXOrden" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscarParteXOrden_Click" CausesValidation="false" />
    <input type="button" id="btnCancelarBuscar" value="Cancelar buscar" runat="server" />
    <asp:Label ID="lblMensajeDetalleOrden" runat="server" />
    <input type="button" id="btnDesplegarBuscarParte" value="Desplegar buscar parte" runat="server" />
    <input type="hidden" id="txtNumeroOrdenBandera" runat="server" />
    <table><tr><td id="tdDetallesALigar" runat="server"></td></tr></table>
    <asp:DataGrid ID="grdDetallesAAgregar" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="IdPartesXOrdenCompra" Visible="false" />
            <asp:BoundColumn DataField="NumeroOrden" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
            <asp:BoundColumn DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <asp:BoundColumn DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="FechaEntrega" HeaderText="<%$ Resources:SupplyTrack, DeliveryDate %>" DataFormatString="{0:d}" />
            <asp:BoundColumn DataField="CantidadOrdenada" HeaderText="<%$ Resources:SupplyTrack, OrderedQuantity %>" />
            <asp:BoundColumn DataField="CantidadPendiente" HeaderText="<%$ Resources:SupplyTrack, PendingQuantity %>" />
            <asp:BoundColumn DataField="UMP" HeaderText="<%$ Resources:SupplyTrack, UMP %>" />
            <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QuantityToInvoice %>" /> <asp:TextBox ID="txtFacturar" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
            <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtPrecioUnitario" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "PrecioUnitario") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtValorAgregadoGrid" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtReleseNumber" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "ReleaseNumber") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AddDetail %>" /> <asp:CheckBox ID="chkAgregarDetalle" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="IdParte" Visible="false" />
            <asp:BoundColumn DataField="IdOrdenCompra" Visible="false" />
            <asp:BoundColumn DataField="IdUMP" Visible="false" />
            <asp:BoundColumn DataField="IdUMC" Visible="false" />
            <asp:BoundColumn DataField="CantidadUMP" Visible="false" />
        </Columns>
    </asp:DataGrid>
    <table><tr><td id="tdDetalleFactura" runat="server"></td></tr></table>
    <asp:Label ID="lblMensajeDetalleFactura" runat="server" />
    <asp:DataGrid ID="grdDetalleFactura" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="IdDetalleFactura" Visible="false" />
            <asp:BoundColumn DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <asp:BoundColumn DataField="NumeroOrden" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
            <asp:BoundColumn DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
            <asp:BoundColumn DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="CantidadUMP" HeaderText="<%$ Resources:SupplyTrack, QuantityUMP %>" />
            <asp:BoundColumn DataField="UMP" HeaderText="<%$ Resources:SupplyTrack, UMP %>" />
            <asp:BoundColumn DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" />
            <asp:BoundColumn DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
            <asp:BoundColumn DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
            <asp:BoundColumn DataField="ValorMateriales" HeaderText="<%$ Resources:SupplyTrack, MaterialsValue %>" />
            <asp:BoundColumn DataField="ValorAgregado" HeaderText="<%$ Resources:SupplyTrack, ValueAdded %>" />
            <asp:BoundColumn DataField="Importe" Visible="false" />
            <asp:TemplateColumn>
                <ItemTemplate>
                    <asp:CheckBox ID="chkSeleccionado" runat="server" />
                </ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
            <asp:BoundColumn DataField="ReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>" />
            <asp:BoundColumn DataField="IdParte" Visible="false" />
            <asp:BoundColumn DataField="IdPartesXOrdenCompra" Visible="false" />
            <asp:ButtonColumn CommandName="Delete" />
            <asp:BoundColumn DataField="IdParte" Visible="false" />
            <asp:BoundColumn DataField="IdUMP" Visible="false" />
            <asp:BoundColumn DataField="IdUMC" Visible="false" />
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblNumeroParteModeloCompania" runat="server" />
    <asp:Label ID="lblParteProveedorCliente" runat="server" />
    <table><tr id="trNuevoDetalle"><td></td></tr></table>
    <table><tr><td id="tdValorAgregadoEncabezado" runat="server"></td></tr></table>
    <table><tr><td id="tdReleaseNumberHeader" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Item %>" /> <asp:TextBox ID="txtItem" runat="server" />
    <asp:RegularExpressionValidator ID="regItem" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Detalle" ControlToValidate="txtItem" ValidationExpression=".*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PlantPart %>" /> <asp:TextBox ID="txtPartePlanta" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartSupplier %>" /> <asp:TextBox ID="txtParteProveedor" runat="server" />
    <input type="text" id="txtDescripcionParte" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QuantityUMP %>" /> <asp:TextBox ID="txtCantidadUMP" runat="server" />
    <asp:RangeValidator ID="ranCantidadUMP" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Detalle" ControlToValidate="txtCantidadUMP" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <input type="text" id="txtUMP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QuantityUMC %>" /> <asp:TextBox ID="txtCantidadUMC" runat="server" />
    <asp:RangeValidator ID="ranCantidadUMC" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Detalle" ControlToValidate="txtCantidadUMC" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <input type="text" id="txtUMC" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitPrice %>" /> <asp:TextBox ID="txtPrecioUnitarioN" runat="server" />
    <asp:RangeValidator ID="ranPrecioUnitarioN" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ValidationGroup="Detalle" ControlToValidate="txtPrecioUnitarioN" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <table><tr><td id="tdValorAgregadoTexto" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValueAdded %>" /> <asp:TextBox ID="txtValorAgregado" runat="server" />
    <table><tr><td id="tdReleaseNumberData" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseNumber %>" /> <asp:TextBox ID="txtReleaseNumber" runat="server" />
    <input type="button" id="btnCancelarDetalle" value="Cancelar detalle" runat="server" />
    <asp:Button ID="btnAplicarDetalle" Text="Aplicar detalle" runat="server" ValidationGroup="Detalle" OnClick="btnAplicarDetalle_Click" />
    <asp:CustomValidator ID="custError" runat="server" />
    <table id="tblBotones" runat="server"><tr><td></td></tr></table>
    <asp:CheckBox ID="cheFacturaSimilar" runat="server" />
    <asp:CheckBox ID="cheMismaOrden" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" OnClick="btnBuscar_Click" />
    <asp:Button ID="btnNuevaBusqueda" Text="<%$ Resources:SupplyTrack, NewSearch %>" runat="server" OnClick="btnNuevaBusqueda_Click" CausesValidation="false" />
    <input type="button" id="btnNuevoDetalle" value="<%$ Resources:SupplyTrack, NewDetail %>" runat="server" />
    <asp:Button ID="btnDesligar" Text="<%$ Resources:SupplyTrack, Unlink %>" runat="server" CausesValidation="false" OnClick="btnDesligar_Click" />
    <input type="button" id="btnImprimir" value="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" />
    <asp:Button ID="btnEnviarNotificacion" Text="<%$ Resources:SupplyTrack, SendNotification %>" runat="server" OnClick="btnEnviarNotificacion_Click" CausesValidation="false" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:LinkButton ID="lnkConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="lnkConsultar_Click" CausesValidation="false" />
    <input type="button" id="btnRegresarRU" runat="server" />
    <asp:Button ID="btnOrdenAutomatica" Text="Orden automatica" runat="server" OnClick="btnOrdenAutomatica_Click" />
    <asp:Button ID="btnDocumentoTransporte" Text="<%$ Resources:SupplyTrack, TransportDocument %>" runat="server" OnClick="btnDocumentoTransporte_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportDocument %>" /> <asp:RadioButtonList ID="radlDocumentoTransporte" runat="server"><asp:ListItem Value="N" /><asp:ListItem Value="E" /></asp:RadioButtonList>
    <div id="divLinea" runat="server"></div>
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:Label ID="lblFactura" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdFacturas" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdFacturas_SelectedIndexChanged">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lnkSeleccionar" Text="<%$ Resources:SupplyTrack, SelectInvoice %>" runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundColumn DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
            <asp:BoundColumn DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:d}" />
            <asp:BoundColumn DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            <asp:BoundColumn DataField="Incoterm" HeaderText="<%$ Resources:SupplyTrack, Incoterm %>" />
            <asp:BoundColumn DataField="ValorFactura" HeaderText="<%$ Resources:SupplyTrack, ValorFactura %>" />
            <asp:BoundColumn DataField="FleteOtros" />
            <asp:BoundColumn DataField="ValorTotal" />
            <asp:BoundColumn DataField="IdProveedor" Visible="false" />
            <asp:BoundColumn DataField="IdMoneda" Visible="false" />
            <asp:BoundColumn DataField="IdIncoterm" Visible="false" />
            <asp:BoundColumn DataField="IdUbicacionEnviara" Visible="false" />
            <asp:BoundColumn DataField="IdBanco" Visible="false" />
            <asp:BoundColumn DataField="IdCondicionesPago" Visible="false" />
            <asp:BoundColumn DataField="IdFactura" Visible="false" />
            <asp:BoundColumn DataField="TipoCambio" Visible="false" />
            <asp:BoundColumn DataField="FactorMoneda" Visible="false" />
            <asp:TemplateColumn><ItemTemplate><asp:HyperLink ID="lnkDetalle" runat="server" NavigateUrl='<%# "OldFacturas.aspx?TipoFactura=" + Request.QueryString["TipoFactura"] + "&IdFactura=" + Eval("IdFactura") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Activo" Visible="false" />
            <asp:TemplateColumn><ItemTemplate><asp:HyperLink ID="lnkImagen" runat="server" Target="_blank" NavigateUrl='<%# "Imagenes.aspx?Tipo=2&IdFactura=" + Eval("IdFactura") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Activo" Visible="false" />
            <asp:BoundColumn DataField="ValorDolar" Visible="false" />
            <asp:BoundColumn DataField="Observaciones" Visible="false" />
            <asp:BoundColumn DataField="IdTipoEntidad" Visible="false" />
            <asp:BoundColumn DataField="IdEntidad" Visible="false" />
            <asp:BoundColumn DataField="Login" Visible="false" />
            <asp:BoundColumn DataField="Tipo" Visible="false" />
            <asp:BoundColumn DataField="NumeroProveedor" Visible="false" />
            <asp:BoundColumn DataField="IdTransportista" Visible="false" />
            <asp:BoundColumn DataField="IdCliente" Visible="false" />
            <asp:BoundColumn DataField="IdUbicacionProveedor" Visible="false" />
        </Columns>
    </asp:DataGrid>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <div id="lblProceso" runat="server"></div>
    <input type="hidden" id="txtDesplegar" runat="server" />
</form>
</body>
</html>
