<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.Depositos" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Depositos (module 21). It stands alone (no master page), as its code finds udpFields on the page itself (Consultar
     cuenta's script opening ConsultarCuentas) and the picker writes the chosen account back to txtIdCuenta, txtCuenta,
     lblBanco... lblTaxID by those ids (lblTaxID only it fills). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title>
    <link href="~/WEB/Resources/Autocomplete/jquery.ui.css" rel="stylesheet" type="text/css" />
</head>
<body>
<script src="<%= ResolveUrl("~/WEB/Resources/Autocomplete/jquery.js") %>" type="text/javascript"></script>
<script src="<%= ResolveUrl("~/WEB/Resources/Autocomplete/jquery.ui.js") %>" type="text/javascript"></script>
<script src="<%= ResolveUrl("~/WEB/Resources/Scripts/SupplyTrack.js") %>" type="text/javascript"></script>
<form id="Form1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpFields" runat="server" UpdateMode="Conditional" OnLoad="udpFields_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" OnClick="btnNuevo_Click" />
    <asp:Button ID="ButtonConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="ButtonConsultar_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <input type="hidden" id="txtIdCuenta" runat="server" />
    <input type="text" id="txtCuenta" runat="server" />
    <asp:Button ID="btnConsultarCuenta" Text="<%$ Resources:SupplyTrack, CheckAccount %>" runat="server" CausesValidation="false" OnClick="btnConsultarCuenta_Click" />
    <input type="button" id="btnConsultarCuentas" value="Consultar cuentas" runat="server" />
    <asp:RequiredFieldValidator ID="reqCuenta" runat="server" ControlToValidate="txtCuenta" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:DropDownList ID="cboTipo" runat="server" />
    <asp:CompareValidator ID="compTipo" runat="server" ControlToValidate="cboTipo" Operator="DataTypeCheck" Type="String" />
    <asp:Label ID="lblBanco" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reference %>" /> <asp:TextBox ID="txtReferencia" runat="server" />
    <asp:RequiredFieldValidator ID="reqReferencia" runat="server" ControlToValidate="txtReferencia" />
    <asp:Label ID="lblSucursal" runat="server" />
    <table id="tblFechaHora" runat="server"><tr><td>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtFecha" runat="server" />
    <dramcale:Calendar ID="calFecha" runat="server" DatePickerMode="true" TextBoxId="txtFecha" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtFecha" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevDate" runat="server" ControlToValidate="txtFecha" ControlExtender="meeDate" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Hour %>" /> <asp:TextBox ID="txtHora" runat="server" />
    <asp:RequiredFieldValidator ID="reqFecha" runat="server" ControlToValidate="txtFecha" />
    <asp:CompareValidator ID="compFecha" runat="server" ControlToValidate="txtFecha" Operator="DataTypeCheck" Type="Date" />
    <asp:RequiredFieldValidator ID="reqHora" runat="server" ControlToValidate="txtHora" />
    <asp:RegularExpressionValidator ID="regHora" runat="server" ControlToValidate="txtHora" ValidationExpression=".*" />
    </td></tr></table>
    <table id="tblRangoFechas" runat="server"><tr><td>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FromDate %>" /> <asp:TextBox ID="txtFromDate" runat="server" />
    <dramcale:Calendar ID="CalendarFromDate" runat="server" DatePickerMode="true" TextBoxId="txtFromDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="CompareFromDate" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFromDate" Operator="DataTypeCheck" Type="Date" />
    <ajax:MaskedEditExtender ID="MaskEditFromDate" runat="server" TargetControlID="txtFromDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidFromDate" runat="server" ControlToValidate="txtFromDate" ControlExtender="MaskEditFromDate" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ToDate %>" /> <asp:TextBox ID="txtToDate" runat="server" />
    <dramcale:Calendar ID="CalendarToDate" runat="server" DatePickerMode="true" TextBoxId="txtToDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="CompareToDate" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtToDate" Operator="DataTypeCheck" Type="Date" />
    <ajax:MaskedEditExtender ID="MaskedEditToDate" runat="server" TargetControlID="txtToDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidToDate" runat="server" ControlToValidate="txtToDate" ControlExtender="MaskedEditToDate" />
    </td></tr></table>
    <asp:Label ID="lblRazonSocial" runat="server" />
    <asp:Label ID="lblTaxID" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Amount %>" /> <asp:TextBox ID="txtImporte" runat="server" />
    <asp:Label ID="lblMoneda" runat="server" />
    <asp:RequiredFieldValidator ID="reqImporte" runat="server" ControlToValidate="txtImporte" />
    <asp:CompareValidator ID="compImporte" runat="server" ControlToValidate="txtImporte" Operator="DataTypeCheck" Type="Double" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Concept %>" /> <asp:TextBox ID="txtConcepto" runat="server" />
    <asp:RequiredFieldValidator ID="reqConcepto" runat="server" ControlToValidate="txtConcepto" />
    <table><tr id="trImagen" runat="server"><td></td></tr></table>
    <input type="button" id="btnImagen" value="<%$ Resources:SupplyTrack, Image %>" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:Button ID="btnEliminar" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnEliminar_Click" />
    <asp:UpdatePanel ID="udpGrid" runat="server" OnLoad="udpGrid_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblResultado" runat="server" />
    <asp:Label ID="lblidmovimiento" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdDepositos" runat="server" OnSelectedIndexChanged="grdDepositos_SelectedIndexChanged" OnItemCreated="grdDepositos_ItemCreated" AutoGenerateColumns="false" DataKeyField="IdMovimiento">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="NumeroCuenta" HeaderText="<%$ Resources:SupplyTrack, AccountNumber %>" />
            <asp:BoundColumn DataField="Banco" HeaderText="<%$ Resources:SupplyTrack, Bank %>" />
            <asp:BoundColumn DataField="Entidad" HeaderText="<%$ Resources:SupplyTrack, Entity %>" />
            <asp:BoundColumn DataField="TipoMovimiento" HeaderText="<%$ Resources:SupplyTrack, MovementTypeNotice %>" />
            <asp:BoundColumn DataField="Referencia" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
            <asp:BoundColumn DataField="Fecha" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
            <asp:BoundColumn DataField="Importe" HeaderText="<%$ Resources:SupplyTrack, Amount %>" />
            <asp:BoundColumn DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            <asp:BoundColumn DataField="Imagen" />
            <asp:BoundColumn Visible="false" DataField="IdCuenta" />
            <asp:BoundColumn DataField="Sucursal" HeaderText="<%$ Resources:SupplyTrack, Branch %>" />
            <asp:BoundColumn DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" />
            <asp:BoundColumn Visible="false" DataField="Tipo" HeaderText="<%$ Resources:SupplyTrack, Type %>" />
            <asp:BoundColumn DataField="Concepto" HeaderText="<%$ Resources:SupplyTrack, Concept %>" />
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:UpdatePanel ID="updMinBalanceReached" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="popMinimumBalanceReached" runat="server">
    <asp:Label ID="lblHeaderMinimumBalancePopup" runat="server" />
    <asp:Label ID="lblMinimumBalance" runat="server" />
    <asp:Label ID="lblMinimumBalanceValue" runat="server" />
    <asp:Label ID="lblCurrentBalance" runat="server" />
    <asp:Label ID="lblCurrentBalanceValue" runat="server" />
    </dramwind:Dialog>
    <div id="lblProceso" runat="server"></div>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</form>
</body>
</html>
