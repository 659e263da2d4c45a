<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.ConsultaOrdenesCompra" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- ConsultaOrdenesCompra (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <div id="lblProceso" runat="server"></div>
    <table><tr id="trInterface" runat="server"><td></td></tr></table>
    <input type="button" id="lnkNuevo" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <input type="button" id="lnkConsultar" value="<%$ Resources:SupplyTrack, Query %>" runat="server" />
    <table><tr id="trTitulo" runat="server"><td></td></tr></table>
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="ButtonNuevo" Text="Nuevo" runat="server" OnClick="ButtonNuevo_Click" />
    <asp:Button ID="ButtonConsultar" Text="Consultar" runat="server" OnClick="ButtonConsultar_Click" />
    <table><tr id="trContenido" runat="server"><td></td></tr></table>
    <asp:UpdatePanel ID="udpFields" runat="server" OnLoad="udpFields_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblOrdenesCompraVenta" runat="server" />
    <asp:Button ID="ButtonNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderType %>" /> <asp:RadioButtonList ID="rbtnTipoOrden" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rbtnTipoOrden_SelectedIndexChanged"><asp:ListItem Value="Venta" /><asp:ListItem Value="Compra" /></asp:RadioButtonList>
    <input type="hidden" id="txtTipoOrden" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" Checked="true" />
    <table><tr id="tdProveedor" runat="server"><td></td></tr></table>
    <asp:Label ID="lblProveedorCliente" runat="server" />
    <input type="hidden" id="txtIdProveedorCliente" runat="server" value="-1" />
    <input type="text" id="txtProveedor" runat="server" />
    <input type="button" id="btnProveedores" value="<%$ Resources:SupplyTrack, Suppliers %>" runat="server" />
    <asp:Label ID="lblCompradorVendedor" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <table><tr id="tdRangoOrdenD" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PurchaseOrder %>" /> <asp:TextBox ID="txtOrdenCompra" runat="server" />
    <input type="button" id="btnOrdenCompra" value="<%$ Resources:SupplyTrack, PurchaseOrder %>" runat="server" CausesValidation="false" OnServerClick="btnOrdenCompra_ServerClick" />
    <input type="hidden" id="txtIdOrdenCompra" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreatedFrom %>" /> <asp:DropDownList ID="cmbModCreacion" runat="server"><asp:ListItem Value="-1" Text="<%$ Resources:SupplyTrack, All %>" /></asp:DropDownList>
    <table><tr id="tdFecOrdenIni" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderDate %>" /> <asp:TextBox ID="txtFecOrdenIni" runat="server" />
    <dramcale:Calendar ID="CalendarFecOrdenIni" runat="server" DatePickerMode="true" TextBoxId="txtFecOrdenIni" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="compFechaOrdenInicial" runat="server" ControlToValidate="txtFecOrdenIni" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajaxToolkit:MaskedEditExtender ID="meeOrderDate" runat="server" TargetControlID="txtFecOrdenIni" Mask="99/99/9999" MaskType="Date" />
    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidatorOrderDate" runat="server" ControlExtender="meeOrderDate" ControlToValidate="txtFecOrdenIni" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtFecOrdenFin" runat="server" />
    <dramcale:Calendar ID="CalendarFecOrdenFin" runat="server" DatePickerMode="true" TextBoxId="txtFecOrdenFin" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="CompareFecOrden" runat="server" ControlToValidate="txtFecOrdenFin" ControlToCompare="txtFecOrdenIni" Operator="GreaterThanEqual" Type="Date" Text="*" />
    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFecOrdenFin" Mask="99/99/9999" MaskType="Date" />
    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="MaskedEditExtender1" ControlToValidate="txtFecOrdenFin" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CompanyLocations %>" /> <asp:DropDownList ID="cmbUbicacionesCompania" runat="server" />
    <table><tr id="tdTipoOrden" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderType %>" /> <asp:RadioButtonList ID="rbTipoOrden" runat="server"><asp:ListItem Value="T" Selected="True" /><asp:ListItem Value="A" /><asp:ListItem Value="C" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Saldo %>" /> <asp:RadioButtonList ID="rblSaldo" runat="server" />
    <table><tr id="Tr1" runat="server"><td></td></tr></table>
    <asp:Label ID="lblByPartServiceModel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Parts %>" /> <asp:RadioButtonList ID="rbPartes" runat="server"><asp:ListItem Value="Pr" Selected="True" /><asp:ListItem Value="Pl" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseNumber %>" /> <asp:TextBox ID="txtReleaseNumber" runat="server" />
    <table><tr id="tdOptParteProv" runat="server"><td></td></tr></table>
    <asp:Label ID="lblPartServiceModel" runat="server" />
    <asp:TextBox ID="txtNumParte" runat="server" />
    <input type="button" id="btnPartes" value="<%$ Resources:SupplyTrack, Parts %>" runat="server" CausesValidation="false" OnServerClick="btnPartes_ServerClick" />
    <asp:Label ID="lblRequisition" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Requisition %>" /> <asp:TextBox ID="txtRequisition" runat="server" />
    <table><tr id="tdUnidadN" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BusinessUnit %>" /> <asp:TextBox ID="txtUnidadN" runat="server" />
    <input type="button" id="btnUnidadN" value="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" OnServerClick="btnUnidadN_ServerClick" />
    <input type="hidden" id="txtIdUnidadN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CostCenter %>" /> <asp:DropDownList ID="ddlCostCenter" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCostCenter_SelectedIndexChanged"><asp:ListItem Value="-1" /></asp:DropDownList>
    <table><tr id="tdFecEntIni" runat="server"><td></td></tr></table>
    <asp:Label ID="lbPorFecEnt" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliveryDate %>" /> <asp:TextBox ID="txtFecEntIni" runat="server" />
    <dramcale:Calendar ID="CalendarFecEntIni" runat="server" DatePickerMode="true" TextBoxId="txtFecEntIni" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="compFechaEntInicial" runat="server" ControlToValidate="txtFecEntIni" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtenderFecEntIni" runat="server" TargetControlID="txtFecEntIni" Mask="99/99/9999" MaskType="Date" />
    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlExtender="MaskedEditExtenderFecEntIni" ControlToValidate="txtFecEntIni" Text="*" />
    <asp:Label ID="lbAl" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtFecEntFin" runat="server" />
    <dramcale:Calendar ID="CalendarFecEntFin" runat="server" DatePickerMode="true" TextBoxId="txtFecEntFin" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtenderFecEntFin" runat="server" TargetControlID="txtFecEntFin" Mask="99/99/9999" MaskType="Date" />
    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator3" runat="server" ControlExtender="MaskedEditExtenderFecEntFin" ControlToValidate="txtFecEntFin" Text="*" />
    <asp:CompareValidator ID="CompareFecEntrada" runat="server" ControlToValidate="txtFecEntFin" ControlToCompare="txtFecEntIni" Operator="GreaterThanEqual" Type="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Account %>" /> <asp:DropDownList ID="ddlAccount" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAccount_SelectedIndexChanged"><asp:ListItem Value="-1" /></asp:DropDownList>
    <asp:Label ID="lblMaterials_Services" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialsServices %>" /> <asp:RadioButtonList ID="rblMaterials_Services" runat="server"><asp:ListItem Value="M" Text="<%$ Resources:SupplyTrack, Materials %>" /><asp:ListItem Value="S" Text="<%$ Resources:SupplyTrack, Services %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SubAccount %>" /> <asp:DropDownList ID="ddlSubAccount" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Area %>" /> <asp:TextBox ID="txtArea" runat="server" />
    <asp:Label ID="lblPetitioner" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Petitioner %>" /> <asp:TextBox ID="txtPetitioner" runat="server" />
    <asp:Label ID="lblFlexField" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FlexField %>" /> <asp:TextBox ID="txtFlexField" runat="server" />
    <table><tr id="tdModoCreacion" runat="server"><td></td></tr></table>
    <asp:CustomValidator ID="custValidator" runat="server" />
    <asp:Button ID="btnBusqueda" Text="<%$ Resources:SupplyTrack, SearchFem %>" runat="server" OnClick="btnBusqueda_Click" />
    <asp:UpdatePanel ID="udpGrid" runat="server" OnLoad="udpGrid_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:DataGrid ID="grdOrdenesCompra" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" PageSize="20" OnSelectedIndexChanged="grdOrdenesCompra_SelectedIndexChanged">
        <Columns>
            <asp:BoundColumn DataField="IdOrden" Visible="false" />
            <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnImage" Text="<%$ Resources:SupplyTrack, Image %>" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:HyperLinkColumn DataTextField="Numero" HeaderText="<%$ Resources:SupplyTrack, Number %>" DataNavigateUrlField="IdOrden" DataNavigateUrlFormatString="DetalleOrdenCompra.aspx?IdOrden={0}" SortExpression="Numero" />
            <asp:BoundColumn DataField="Tipo" HeaderText="<%$ Resources:SupplyTrack, Type %>" />
            <asp:BoundColumn DataField="FechaOrden" HeaderText="<%$ Resources:SupplyTrack, OrderDate %>" DataFormatString="{0:d}" SortExpression="FechaOrden" />
            <asp:BoundColumn DataField="Comprador" HeaderText="<%$ Resources:SupplyTrack, Buyer %>" />
            <asp:BoundColumn DataField="NumComprador" HeaderText="<%$ Resources:SupplyTrack, Buyer %>" />
            <asp:BoundColumn DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
            <asp:BoundColumn DataField="NumProveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
            <asp:BoundColumn DataField="FechaEntrega" HeaderText="<%$ Resources:SupplyTrack, DeliveryDate %>" DataFormatString="{0:d}" />
            <asp:BoundColumn DataField="Comprador" HeaderText="<%$ Resources:SupplyTrack, Buyer %>" />
            <asp:BoundColumn DataField="Clave" HeaderText="<%$ Resources:SupplyTrack, Clave %>" />
            <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnInvoice" Text="<%$ Resources:SupplyTrack, Invoice %>" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:ButtonColumn CommandName="Select" DataTextField="Numero" />
        </Columns>
    </asp:DataGrid>
<script type="text/javascript">
function radioButtonListOnClick() {
    var list = stControl('rblMaterials_Services'), materials = list && list.querySelector('input:checked');
    stControl('rbPartes').style.display = !materials || materials.value == 'M' ? '' : 'none';
}
</script>
<script type="text/javascript">
var ConsultaOrdenesCompra = { txtProveedor: document.getElementById('<%= txtProveedor.ClientID %>') };
</script>
</asp:Content>
