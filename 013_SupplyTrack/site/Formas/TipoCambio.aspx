<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.TipoCambio" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- TipoCambio: the exchange rates from one currency (GT_CATALOGOS domain 2) to another over a date range, official or
     the company's: searched, applied and deleted (rights 965-967, 1603). The grid's item-bound and paging handlers are
     wired in the code. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <div id="lblProceso" runat="server"></div>
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" OnClick="btnNuevo_Click" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" CausesValidation="false" OnClick="btnClearFields_Click" />
    <asp:UpdatePanel ID="udpFields" runat="server" UpdateMode="Conditional" OnLoad="udpFields_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SourceCurrency %>" /> <asp:DropDownList ID="cboMonedaOrigen" runat="server" />
    <asp:CompareValidator ID="compMonedaOrigen" runat="server" ControlToValidate="cboMonedaOrigen" ValueToCompare="-1" Operator="NotEqual" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TargetCurrency %>" /> <asp:DropDownList ID="cboMonedaDestino" runat="server" />
    <asp:CompareValidator ID="compMonedaDestino" runat="server" ControlToValidate="cboMonedaDestino" ValueToCompare="-1" Operator="NotEqual" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateInitial %>" /> <asp:TextBox ID="txtFechaInicial" runat="server" />
    <dramcale:Calendar ID="calFechaInicial" runat="server" DatePickerMode="true" TextBoxId="txtFechaInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtFechaInicial" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="reqFechaInicial" runat="server" ControlToValidate="txtFechaInicial" Text="*" />
    <asp:CompareValidator ID="compFechaInicial" runat="server" ControlToValidate="txtFechaInicial" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajax:MaskedEditValidator ID="mevDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtFechaInicial" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFechaFinal" runat="server" />
    <dramcale:Calendar ID="calFechaFinal" runat="server" DatePickerMode="true" TextBoxId="txtFechaFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtFechaFinal" Mask="99/99/9999" MaskType="Date" />
    <asp:CompareValidator ID="compFechaFinal" runat="server" ControlToValidate="txtFechaFinal" ControlToCompare="txtFechaInicial" Operator="GreaterThanEqual" Type="Date" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidatorFechaFinal" runat="server" ControlToValidate="txtFechaFinal" Text="*" />
    <ajax:MaskedEditValidator ID="mevEndDate" runat="server" ControlExtender="meeEndDate" ControlToValidate="txtFechaFinal" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeRate %>" /> <asp:TextBox ID="txtTipoCambio" runat="server" />
    <asp:RequiredFieldValidator ID="reqTipoCambio" runat="server" ControlToValidate="txtTipoCambio" Text="*" />
    <asp:CompareValidator ID="compTipoCambio" runat="server" ControlToValidate="txtTipoCambio" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:RadioButton ID="rdbOficial" runat="server" GroupName="tipo" Checked="true" />
    <asp:RadioButton ID="rdbCompania" runat="server" GroupName="tipo" />
    <asp:UpdatePanel ID="udpMessages" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnEliminar" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CausesValidation="false" OnClick="btnEliminar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" OnClick="btnBuscar_Click" />
    <asp:UpdatePanel ID="udpGrid" runat="server" UpdateMode="Conditional" OnLoad="udpGrid_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblResultado" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdTipoCambio" runat="server" AutoGenerateColumns="false" DataKeyField="IdTipoCambio" AllowPaging="true" PageSize="10"
        OnSelectedIndexChanged="grdTipoCambio_SelectedIndexChanged" OnItemCreated="grdTipoCambio_ItemCreated">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton Text="<%$ Resources:SupplyTrack, Select %>" runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="IdMonedaOrigen" Visible="false" />
            <asp:BoundColumn DataField="MonedaOrigen" />
            <asp:BoundColumn DataField="IdMonedaDestino" Visible="false" />
            <asp:BoundColumn DataField="MonedaDestino" />
            <asp:BoundColumn DataField="FechaInicial" HeaderText="<%$ Resources:SupplyTrack, InitialDate %>" />
            <asp:BoundColumn DataField="FechaFinal" HeaderText="<%$ Resources:SupplyTrack, FinalDate %>" />
            <asp:BoundColumn DataField="TipoCambio" HeaderText="<%$ Resources:SupplyTrack, ExchangeRate %>" />
            <asp:BoundColumn DataField="IdCompania" Visible="false" />
        </Columns>
    </asp:DataGrid>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
