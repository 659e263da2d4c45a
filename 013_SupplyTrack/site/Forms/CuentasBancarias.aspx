<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Forms.CuentasBancarias" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackCurrencyField" Src="~/WEB/UserControls/SupplyTrackCurrencyField.ascx" %>
<%-- CuentasBancarias (?IdEntidad=N[&Master=normal][&IdAccount=N][&Moneda=N][&CtlRetorno=x]): an entity's bank accounts,
     searched by the typed fields, added and changed with Aplicar; a selected account opens its patents' authorizations
     (Autorizaciones.aspx?IdCuenta=N). Rights 923/924 (companies; other entity types: 925-936). The grid's paging,
     sorting and item-bound handlers are private and not wired in code, so the grid neither pages nor sorts. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <asp:ScriptManager ID="ScriptManager" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="updData" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <table>
        <tr><td><asp:Label ID="lblTipoEntidad" runat="server" /></td><td><asp:Label ID="lblRazonSocial" runat="server" /></td></tr>
        <tr><td colspan="2"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bank %>" /> <asp:DropDownList ID="cboBanco" runat="server" />
            <asp:CompareValidator ID="compBanco" runat="server" ControlToValidate="cboBanco" ValueToCompare="-1" Operator="NotEqual" Text="*" /></td></tr>
        <tr><td colspan="2"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Branch %>" /> <asp:TextBox ID="txtSucursal" runat="server" />
            <asp:RequiredFieldValidator ID="reqSucursal" runat="server" ControlToValidate="txtSucursal" Text="*" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AccountNumber %>" /> <asp:TextBox ID="txtNumeroCuenta" runat="server" /></td><td>ABA <asp:TextBox ID="txtABA" runat="server" /></td></tr>
        <tr><td>SWIFT <asp:TextBox ID="txtSWIFT" runat="server" /></td><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Ejecutivo %>" /> <asp:TextBox ID="txtEjecutivo" runat="server" /></td></tr>
        <tr><td colspan="2"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Address %>" /> <asp:TextBox ID="txtDomicilio" runat="server" /></td></tr>
        <tr><td colspan="2"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="cboPais" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="cboPais_SelectedIndexChanged" />
            <asp:UpdatePanel ID="updStates" runat="server"><ContentTemplate>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:DropDownList ID="cboEstado" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="cboEstado_SelectedIndexChanged" />
            </ContentTemplate></asp:UpdatePanel>
            <asp:UpdatePanel ID="updCities" runat="server"><ContentTemplate>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <asp:DropDownList ID="cboCiudad" runat="server" />
            </ContentTemplate></asp:UpdatePanel></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Telephone %>" /> <asp:TextBox ID="txtTelefono" runat="server" /></td><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Fax %>" /> <asp:TextBox ID="txtFax" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EMail %>" /> <asp:TextBox ID="txtEmail" runat="server" /></td><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AccountManager %>" /> <asp:TextBox ID="txtResponsableCuenta" runat="server" /></td></tr>
        <tr><td colspan="2"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="cmbMoneda" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="cmbMoneda_SelectedIndexChanged" />
            <asp:CompareValidator ID="compMoneda" runat="server" ControlToValidate="cmbMoneda" ValueToCompare="-1" Operator="NotEqual" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblMinimumBalance" Text="<%$ Resources:SupplyTrack, MinimumBalance %>" runat="server" /></td><td><uc:SupplyTrackCurrencyField ID="SupplyTrackCurrencyField" runat="server" /></td></tr>
        <tr><td colspan="2"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Day %>" /> <asp:DropDownList ID="ddlDay" runat="server" />
            <asp:CompareValidator ID="cvDay" runat="server" ControlToValidate="ddlDay" ValueToCompare="-1" Operator="NotEqual" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblClaveBanco" Text="<%$ Resources:SupplyTrack, BankKey %>" runat="server" /></td><td><asp:TextBox ID="txtClaveBanco" runat="server" /></td></tr>
        <tr><td colspan="2"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PECE %>" /> <asp:TextBox ID="txtPece" runat="server" /></td></tr>
        <tr><td colspan="2"><input type="hidden" id="txtIdCuenta" runat="server" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" Checked="true" />
            <input type="hidden" id="Hidden1" runat="server" />
            <asp:LinkButton ID="lkbReportStatementsAccount" Text="<%$ Resources:SupplyTrack, AccountStatementsReport %>" runat="server" Visible="false" /></td></tr>
    </table>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate>
        <asp:ValidationSummary ID="valCuentasBancarias" runat="server" />
        <asp:CustomValidator ID="cust" runat="server" />
        <asp:Label ID="lblerrorcuentaduplicada" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <input type="button" id="btnAutorizaciones" value="Autorizaciones" runat="server" />
    <asp:UpdatePanel ID="updGrid" runat="server"><ContentTemplate>
    <asp:Label ID="lblResultado" runat="server" />
    <asp:Label ID="lblIdCuenta" runat="server" Visible="false" />
    <table id="tblAccounts" runat="server"><tr><td>
        <asp:DataGrid ID="grdCuentas" runat="server" AutoGenerateColumns="false" DataKeyField="IdCuenta"
            OnSelectedIndexChanged="grdCuentas_SelectedIndexChanged" OnItemCreated="grdCuentas_ItemCreated">
            <Columns>
                <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" Text="&gt;" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn DataField="IdBanco" Visible="false" />
                <asp:BoundColumn DataField="Banco" HeaderText="<%$ Resources:SupplyTrack, Bank %>" />
                <asp:BoundColumn DataField="Sucursal" HeaderText="<%$ Resources:SupplyTrack, Branch %>" />
                <asp:BoundColumn DataField="NumeroCuenta" HeaderText="<%$ Resources:SupplyTrack, AccountNumber %>" />
                <asp:BoundColumn DataField="ABA" />
                <asp:BoundColumn DataField="SWIFT" />
                <asp:BoundColumn DataField="Ejecutivo" Visible="false" />
                <asp:BoundColumn DataField="Domicilio" Visible="false" />
                <asp:BoundColumn DataField="IdPais" Visible="false" />
                <asp:BoundColumn DataField="IdEstado" Visible="false" />
                <asp:BoundColumn DataField="IdCiudad" Visible="false" />
                <asp:BoundColumn DataField="Telefono" Visible="false" />
                <asp:BoundColumn DataField="Fax" Visible="false" />
                <asp:BoundColumn DataField="Email" Visible="false" />
                <asp:BoundColumn DataField="Activo" Visible="false" />
                <asp:BoundColumn DataField="ResponsableCuenta" Visible="false" />
                <asp:BoundColumn DataField="IdMoneda" Visible="false" />
                <asp:BoundColumn DataField="MinimumBalance" Visible="false" />
                <asp:BoundColumn DataField="DayBalance" Visible="false" />
                <asp:BoundColumn DataField="ClaveBanco" Visible="false" />
                <asp:BoundColumn DataField="PECE" Visible="false" />
            </Columns>
        </asp:DataGrid>
    </td></tr></table>
    </ContentTemplate><Triggers><asp:PostBackTrigger ControlID="grdCuentas" /></Triggers></asp:UpdatePanel>
</form>
</body>
</html>
