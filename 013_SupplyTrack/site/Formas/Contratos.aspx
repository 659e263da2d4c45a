<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Forms.Contratos" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Contratos (module 21). --%>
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
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:CompareValidator ID="compFechaInicial" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaInicial" Operator="DataTypeCheck" Type="Date" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="updData" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTipoEntidad" runat="server" />
    <asp:Label ID="lblRazonSocial" runat="server" />
    <asp:TextBox ID="txtNumero" runat="server" />
    <asp:RequiredFieldValidator ID="reqNumero" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtNumero" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Buyer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Incoterm %>" /> <asp:DropDownList ID="cmbIncoterm" runat="server" />
    <table><tr id="trEntregado" runat="server"><td></td></tr></table>
    <table><tr id="trTipoEntidad" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityType %>" /> <asp:DropDownList ID="cmbTipoEntidad" runat="server" />
    <table><tr id="trEntidad" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEntidad" runat="server" />
    <input type="text" id="txtProveedor" runat="server" />
    <asp:Button ID="btnDetalleProveedor" Text="<%$ Resources:SupplyTrack, SupplierDetail %>" runat="server" />
    <input type="button" id="btnProveedores" value="<%$ Resources:SupplyTrack, Suppliers %>" runat="server" />
    <table><tr id="trUbicaciones" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CompanyLocations %>" /> <asp:DropDownList ID="cmbUbicacionesCompania" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentForm %>" /> <asp:DropDownList ID="cmbFormaPago" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="cmbMoneda" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateInitial %>" /> <asp:TextBox ID="txtFechaInicial" runat="server" />
    <dramcale:Calendar ID="cldInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtFechaInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtFechaInicial" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="reqFechaInicial" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtFechaInicial" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlToValidate="txtFechaInicial" ControlExtender="meeInitialDate" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFechaFinal" runat="server" />
    <dramcale:Calendar ID="cldFinalDate" runat="server" DatePickerMode="true" TextBoxId="txtFechaFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeFinalDate" runat="server" TargetControlID="txtFechaFinal" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="reqFechaFinal" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtFechaFinal" />
    <ajax:MaskedEditValidator ID="mevFinalDate" runat="server" ControlToValidate="txtFechaFinal" ControlExtender="meeFinalDate" />
    <asp:CompareValidator ID="compFechaFinal" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaFinal" ControlToCompare="txtFechaInicial" Operator="GreaterThanEqual" Type="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:Label ID="lbltype" runat="server" />
    <asp:RadioButton ID="rdbBusinnes" runat="server" />
    <asp:RadioButton ID="rdbCorporate" runat="server" />
    <asp:UpdatePanel ID="udpButtons" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:ValidationSummary ID="valTabulador" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="updGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblResultado" runat="server" />
    <table id="tblContracts" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdContratos" runat="server" OnSelectedIndexChanged="grdContratos_SelectedIndexChanged" OnItemCreated="grdContratos_ItemCreated" AutoGenerateColumns="false" DataKeyField="IdContrato">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Numero" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
            <asp:BoundColumn DataField="FechaInicial" HeaderText="<%$ Resources:SupplyTrack, InitialDate %>" />
            <asp:BoundColumn DataField="FechaFinal" HeaderText="<%$ Resources:SupplyTrack, FinalDate %>" />
            <asp:BoundColumn />
            <asp:BoundColumn DataField="Activo" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
            <asp:BoundColumn DataField="Comprador" HeaderText="<%$ Resources:SupplyTrack, Buyer %>" />
            <asp:BoundColumn Visible="false" DataField="IdIncoterm" HeaderText="<%$ Resources:SupplyTrack, Incoterm %>" />
            <asp:BoundColumn Visible="false" DataField="IdFormaPago" HeaderText="<%$ Resources:SupplyTrack, PaymentForm %>" />
            <asp:BoundColumn Visible="false" DataField="IdMoneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
        </Columns>
    </asp:DataGrid>
</form>
</body>
</html>
