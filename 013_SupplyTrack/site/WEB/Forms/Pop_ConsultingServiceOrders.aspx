<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ConsultingServiceOrders" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="sm" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="udpFields" runat="server" OnLoad="udpFields_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" Checked="true" />
    <table><tr id="tdProveedor" runat="server"><td></td></tr></table>
    <asp:Label ID="lblProveedorCliente" runat="server" />
    <input type="hidden" id="txtIdProveedorCliente" runat="server" />
    <input type="text" id="txtProveedor" runat="server" />
    <input type="button" id="btnProveedores" value="<%$ Resources:SupplyTrack, Suppliers %>" runat="server" OnServerClick="btnProveedores_ServerClick" CausesValidation="false" />
    <asp:Label ID="lblCompradorVendedor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Buyer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <table><tr id="tdRangoOrdenD" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PurchaseOrder %>" /> <asp:TextBox ID="txtOrdenCompra" runat="server" />
    <input type="button" id="btnOrdenCompra" value="<%$ Resources:SupplyTrack, PurchaseOrder %>" runat="server" OnServerClick="btnOrdenCompra_ServerClick" CausesValidation="false" />
    <input type="hidden" id="txtIdOrdenCompra" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreationMode %>" /> <asp:DropDownList ID="cmbModCreacion" runat="server"><asp:ListItem Value="" Text="<%$ Resources:SupplyTrack, All %>" /></asp:DropDownList>
    <table><tr id="tdFecOrdenIni" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderDate %>" /> <asp:TextBox ID="txtFecOrdenIni" runat="server" />
    <dramcale:Calendar ID="CalendarFecOrdenIni" runat="server" DatePickerMode="true" TextBoxId="txtFecOrdenIni" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="compFechaOrdenInicial" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFecOrdenIni" Operator="DataTypeCheck" Type="Date" />
    <ajax:MaskedEditExtender ID="meeOrderDate" runat="server" TargetControlID="txtFecOrdenIni" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidatorOrderDate" runat="server" ControlExtender="meeOrderDate" ControlToValidate="txtFecOrdenIni" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtFecOrdenFin" runat="server" />
    <dramcale:Calendar ID="CalendarFecOrdenFin" runat="server" DatePickerMode="true" TextBoxId="txtFecOrdenFin" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="CompareFecOrden" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFecOrdenIni" Operator="DataTypeCheck" Type="Date" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFecOrdenFin" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="MaskedEditExtender1" ControlToValidate="txtFecOrdenFin" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CompanyLocations %>" /> <asp:DropDownList ID="cmbUbicacionesCompania" runat="server" />
    <table><tr id="tdTipoOrden" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderType %>" /> <asp:RadioButtonList ID="rbTipoOrden" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rbTipoOrden_Changed"><asp:ListItem Value="T" Text="<%$ Resources:SupplyTrack, All %>" Selected="True" /><asp:ListItem Value="A" Text="<%$ Resources:SupplyTrack, Abierta %>" /><asp:ListItem Value="C" Text="<%$ Resources:SupplyTrack, Cerrada %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Saldo %>" /> <asp:RadioButtonList ID="rblSaldo" runat="server" />
    <table><tr id="Tr1" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Parts %>" /> <asp:RadioButtonList ID="rbPartes" runat="server"><asp:ListItem Value="Pr" Selected="True" Text="<%$ Resources:SupplyTrack, Supplier %>" /><asp:ListItem Value="Pl" Text="<%$ Resources:SupplyTrack, Plant %>" /></asp:RadioButtonList>
    <table><tr id="tdOptParteProv" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <asp:TextBox ID="txtNumParte" runat="server" />
    <input type="button" id="btnPartes" value="<%$ Resources:SupplyTrack, Parts %>" runat="server" OnServerClick="btnPartes_ServerClick" CausesValidation="false" />
    <asp:Label ID="lblRequisition" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Requisition %>" /> <asp:TextBox ID="txtRequisition" runat="server" />
    <table><tr id="tdUnidadN" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Unit %>" /> <asp:TextBox ID="txtUnidadN" runat="server" />
    <input type="button" id="btnUnidadN" value="<%$ Resources:SupplyTrack, Search %>" runat="server" OnServerClick="btnUnidadN_ServerClick" CausesValidation="false" />
    <input type="hidden" id="txtIdUnidadN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CostCenter %>" /> <asp:DropDownList ID="ddlCostCenter" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCostCenter_SelectedIndexChanged" />
    <table><tr id="tdFecEntIni" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliveryDate %>" /> <asp:TextBox ID="txtFecEntIni" runat="server" />
    <dramcale:Calendar ID="CalendarFecEntIni" runat="server" DatePickerMode="true" TextBoxId="txtFecEntIni" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="compFechaEntInicial" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFecEntIni" Operator="DataTypeCheck" Type="Date" />
    <ajax:MaskedEditExtender ID="MaskedEditExtenderFecEntIni" runat="server" TargetControlID="txtFecEntIni" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlExtender="MaskedEditExtenderFecEntIni" ControlToValidate="txtFecEntIni" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtFecEntFin" runat="server" />
    <dramcale:Calendar ID="CalendarFecEntFin" runat="server" DatePickerMode="true" TextBoxId="txtFecEntFin" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtenderFecEntFin" runat="server" TargetControlID="txtFecEntFin" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator3" runat="server" ControlExtender="MaskedEditExtenderFecEntFin" ControlToValidate="txtFecEntFin" />
    <asp:CompareValidator ID="CompareFecEntrada" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFecEntIni" Operator="DataTypeCheck" Type="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Account %>" /> <asp:DropDownList ID="ddlAccount" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAccount_SelectedIndexChanged"><asp:ListItem Value="-1" Text="" /></asp:DropDownList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SubAccount %>" /> <asp:DropDownList ID="ddlSubAccount" runat="server"><asp:ListItem Value="-1" Text="" /></asp:DropDownList>
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Area %>" /> <asp:TextBox ID="txtArea" runat="server" />
    <asp:Label ID="lblPetitioner" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Petitioner %>" /> <asp:TextBox ID="txtPetitioner" runat="server" />
    <table><tr id="tdModoCreacion" runat="server"><td></td></tr></table>
    <asp:CustomValidator ID="custValidator" runat="server" />
    <asp:Button ID="btnBusqueda" Text="<%$ Resources:SupplyTrack, SearchFem %>" runat="server" OnClick="btnBusqueda_Click" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <asp:UpdatePanel ID="udpGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMensajes" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdOrdenesCompra" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdOrdenesCompra_SelectedIndexChanged" OnPageIndexChanged="grdOrdenesCompra_PageIndexChanged">
      <Columns>
        <asp:BoundColumn Visible="false" DataField="IdOrden" />
        <asp:ButtonColumn CommandName="Select" Text="<%$ Resources:SupplyTrack, Select %>" />
        <asp:BoundColumn DataField="Numero" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
        <asp:BoundColumn DataField="Tipo" HeaderText="<%$ Resources:SupplyTrack, Type %>" />
        <asp:BoundColumn DataField="FechaOrden" HeaderText="<%$ Resources:SupplyTrack, OrderDate %>" />
        <asp:BoundColumn DataField="Comprador" HeaderText="<%$ Resources:SupplyTrack, Buyer %>" />
        <asp:BoundColumn DataField="NumComprador" HeaderText="<%$ Resources:SupplyTrack, Buyer %>" />
        <asp:BoundColumn DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
        <asp:BoundColumn DataField="NumProveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
        <asp:BoundColumn DataField="FechaEntrega" HeaderText="<%$ Resources:SupplyTrack, DeliveryDate %>" />
        <asp:BoundColumn DataField="Comprador" HeaderText="<%$ Resources:SupplyTrack, Buyer %>" />
        <asp:BoundColumn DataField="Clave" HeaderText="<%$ Resources:SupplyTrack, Clave %>" />
        <asp:TemplateColumn />
      </Columns>
    </asp:DataGrid>
    <asp:UpdatePanel ID="udpDetalles" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblgrdDetalle" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdDetalleOrden" runat="server" AutoGenerateColumns="false">
      <Columns>
        <asp:BoundColumn Visible="false" DataField="IdPartesXOrdenCompra" />
        <asp:BoundColumn DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <asp:TemplateColumn />
        <asp:BoundColumn DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <asp:BoundColumn DataField="DescParte" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" />
        <asp:TemplateColumn />
        <asp:BoundColumn DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" DataFormatString="{0:N2}" />
        <asp:TemplateColumn />
        <asp:TemplateColumn />
        <asp:TemplateColumn />
        <asp:TemplateColumn />
        <asp:TemplateColumn />
        <asp:BoundColumn DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" DataFormatString="{0:N2}" />
        <asp:BoundColumn DataField="Importe" HeaderText="<%$ Resources:SupplyTrack, Amount %>" DataFormatString="{0:N2}" />
        <asp:TemplateColumn />
        <asp:TemplateColumn />
        <asp:TemplateColumn />
        <asp:TemplateColumn />
        <asp:TemplateColumn />
        <asp:TemplateColumn />
        <asp:TemplateColumn />
        <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Select %>" /> <asp:CheckBox ID="cbSelect" runat="server" /></ItemTemplate></asp:TemplateColumn>
      </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
<script type="text/javascript">
var ConsultaOrdenesCompra = { txtProveedor: document.getElementById('<%= txtProveedor.ClientID %>') };
function OpenSuppliers(values) {
    var parts = values.split(',');
    window.open('../../Formas/Entidades.aspx?Tipo=P&ActCatalogo=1&Funcion=ConsultarEntidad1&NumeroEntidad=' + parts[0] + '&OcultarCampos=Si&CtlRetorno=' + parts[1], null, 'width=800,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');
}
</script>
</asp:Content>
