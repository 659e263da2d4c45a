<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.Transferencias" %>
<%-- Transferencias (module 24): a transfer between a charge account of the company and a deposit account of the
     receiving entity (amount, currency, folio, date, hour, comments) applied and kept. --%>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:Button ID="btnCancelar" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CausesValidation="false" />
    <asp:Label ID="Label7" runat="server" />
    <asp:Label ID="Label8" runat="server" />
    <asp:RadioButtonList ID="Radiobuttonlist1" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <asp:ValidationSummary ID="custErrorSumary" runat="server" />
    <asp:Label ID="lblTipoDeposito" runat="server" />
    <asp:DropDownList ID="cmbTipoDeposito" runat="server" />
    <asp:RangeValidator ID="RangeValidator3" runat="server" ControlToValidate="cmbTipoDeposito" MinimumValue="0" MaximumValue="999999999" Type="Integer" />
    <input type="hidden" id="txtIdEmbarcador" runat="server" />
    <input type="hidden" id="IdCliente" runat="server" />
    <input type="hidden" id="TipoDesplegarEntidadE" runat="server" />
    <input type="hidden" id="TipoDesplegarEntidadR" runat="server" />
    <input type="hidden" id="txtIdCliente" runat="server" />
    <input type="hidden" id="txtIdProveedor" runat="server" />
    <input type="hidden" id="CuentaClienteCreada" runat="server" />
    <input type="hidden" id="CuentaProveedorCreada" runat="server" />
    <asp:Label ID="Label3" runat="server" />
    <asp:Label ID="Label4" runat="server" />
    <table><tr id="trTiposEntidades" runat="server"><td></td></tr></table>
    <table id="tblTiposEntidadesE" runat="server"><tr><td></td></tr></table>
    <div id="lblTipoEntidadR" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Receiver %>" /> <asp:RadioButtonList ID="radlTiposEntidadesR" runat="server" AutoPostBack="true" OnSelectedIndexChanged="radlTiposEntidadesR_SelectedIndexChanged" />
    <table id="tblTiposEntidadesR" runat="server"><tr><td></td></tr></table>
    <div id="lblTipoEntidadE" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Shipper %>" /> <asp:RadioButtonList ID="radlTiposEntidadesE" runat="server" AutoPostBack="true" OnSelectedIndexChanged="radlTiposEntidadesE_SelectedIndexChanged" />
    <table><tr id="CombosSeleccion" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Receivers %>" /> <asp:DropDownList ID="cmbReceptores" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbReceptores_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Shippers %>" /> <asp:DropDownList ID="cmbEmbarcadores" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbEmbarcadores_SelectedIndexChanged" />
    <div id="lblDatosReceptor" runat="server"></div>
    <div id="lblDatosEmisor" runat="server"></div>
    <asp:Label ID="lblCuentaCompania" runat="server" />
    <asp:TextBox ID="txtCuentaCliente" runat="server" />
    <input type="button" id="btnAbrirCuentaCliente" value="<%$ Resources:SupplyTrack, OpenCustomerAccount %>" runat="server" />
    <asp:Label ID="lblCuentaProveedor" runat="server" />
    <asp:TextBox ID="txtCuentaProveedor" runat="server" />
    <input type="button" id="btnAbrirCuentaProveedor" value="<%$ Resources:SupplyTrack, OpenSupplierAccount %>" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtCuentaProveedor" />
    <asp:Label ID="lblBancoCompania" runat="server" />
    <asp:DropDownList ID="cmbBancoCompania" runat="server" />
    <asp:Label ID="lblBancoProveedor" runat="server" />
    <asp:DropDownList ID="cmbBancoProveedor" runat="server" />
    <asp:Label ID="lblSucursalCompania" runat="server" />
    <asp:TextBox ID="txtSucursalCliente" runat="server" />
    <asp:Label ID="lblSucursalProveedor" runat="server" />
    <asp:TextBox ID="txtSucursalProveedor" runat="server" />
    <asp:Label ID="lblTitularCuentaCompania" runat="server" />
    <asp:TextBox ID="txtTitularCliente" runat="server" />
    <asp:Label ID="lblTitularCuentaProveedor" runat="server" />
    <asp:TextBox ID="txtTitularProveedor" runat="server" />
    <asp:Label ID="Label5" runat="server" />
    <asp:TextBox ID="txtSaldoCliente" runat="server" />
    <asp:Label ID="Label6" runat="server" />
    <asp:TextBox ID="txtSaldoProveedor" runat="server" />
    <input type="hidden" id="txtDesplegarCC" runat="server" />
    <input type="hidden" id="IdCuentaCliente" runat="server" />
    <input type="hidden" id="IdTransferencia" runat="server" />
    <input type="hidden" id="txtDesplegarCP" runat="server" />
    <input type="hidden" id="IdCuentaProveedor" runat="server" />
    <img id="btnCuentaCliente" runat="server" alt="" />
    <asp:Label ID="lblMensajeCliente" runat="server" />
    <img id="btnCuentaProveedor" runat="server" alt="" />
    <asp:Label ID="lblMensajeProveedor" runat="server" />
    <asp:DataGrid ID="grdClientes" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdClientes_SelectedIndexChanged">
        <Columns>
            <asp:BoundColumn Visible="false" DataField="IdCuenta" /><asp:BoundColumn DataField="NumeroCuenta" HeaderText="<%$ Resources:SupplyTrack, AccountNumber %>" /><asp:BoundColumn DataField="Banco" HeaderText="<%$ Resources:SupplyTrack, Bank %>" />
            <asp:BoundColumn DataField="Sucursal" HeaderText="<%$ Resources:SupplyTrack, Branch %>" /><asp:BoundColumn DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" /><asp:BoundColumn DataField="Saldo" HeaderText="<%$ Resources:SupplyTrack, Saldo %>" />
            <asp:BoundColumn DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" /><asp:BoundColumn DataField="IdBanco" Visible="false" /><asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lnkSeleccionar" Text="<%$ Resources:SupplyTrack, Select %>" runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:DataGrid ID="grdProveedores" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdProveedores_SelectedIndexChanged">
        <Columns>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, AccountId %>" DataField="IdCuenta" /><asp:BoundColumn DataField="NumeroCuenta" HeaderText="<%$ Resources:SupplyTrack, AccountNumber %>" /><asp:BoundColumn DataField="Banco" HeaderText="<%$ Resources:SupplyTrack, Bank %>" />
            <asp:BoundColumn DataField="Sucursal" HeaderText="<%$ Resources:SupplyTrack, Branch %>" /><asp:BoundColumn DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" /><asp:BoundColumn DataField="Saldo" HeaderText="<%$ Resources:SupplyTrack, Saldo %>" />
            <asp:BoundColumn DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" /><asp:BoundColumn DataField="IdBanco" Visible="false" /><asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lnkSeleccionar" Text="<%$ Resources:SupplyTrack, Select %>" runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblImporteDeclarado" runat="server" />
    <asp:TextBox ID="txtImporteDeclarado" runat="server" />
    <asp:CompareValidator ID="validaimporte" runat="server" ControlToValidate="txtImporteDeclarado" Operator="DataTypeCheck" Type="Double" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtImporteDeclarado" />
    <asp:Label ID="lblMoneda" runat="server" />
    <asp:DropDownList ID="cmbMoneda" runat="server" />
    <asp:Label ID="lblFolioOperacion" runat="server" />
    <asp:TextBox ID="txtFolioOperacion" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtFolioOperacion" />
    <asp:Label ID="lblFecha" runat="server" />
    <input type="text" id="txtFecha" runat="server" />
    <input type="button" id="btnbtnFechaFechaCPTE" value="<%$ Resources:SupplyTrack, Date %>" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtFecha" />
    <asp:CompareValidator ID="compFecha" runat="server" ControlToValidate="txtFecha" Operator="DataTypeCheck" Type="Date" />
    <asp:Label ID="lblHoras" runat="server" />
    <asp:TextBox ID="txtHoras" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Minutes %>" /> <asp:TextBox ID="txtMinutos" runat="server" />
    <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtHoras" MinimumValue="0" MaximumValue="23" Type="Integer" />
    <asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="txtMinutos" MinimumValue="0" MaximumValue="59" Type="Integer" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Label ID="lblComentarios" runat="server" />
    <asp:TextBox ID="txtComentarios" runat="server" />
    <asp:RequiredFieldValidator ID="custError" runat="server" ControlToValidate="txtCuentaProveedor" />
</asp:Content>
