<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.FactorMoneda" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- FactorMoneda (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpFields" runat="server" UpdateMode="Conditional" OnLoad="udpFields_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" OnClick="btnNuevo_Click" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" CausesValidation="false" OnClick="btnClearFields_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="cboMoneda" runat="server" />
    <asp:CompareValidator ID="compMoneda" runat="server" ControlToValidate="cboMoneda" ValueToCompare="-1" Operator="NotEqual" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Factor %>" /> <asp:TextBox ID="txtFactor" runat="server" />
    <asp:RequiredFieldValidator ID="reqFactor" runat="server" ControlToValidate="txtFactor" Text="*" />
    <asp:CompareValidator ID="compFactor" runat="server" ControlToValidate="txtFactor" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateInitial %>" /> <asp:TextBox ID="txtFechaInicial" runat="server" />
    <dramcale:Calendar ID="calFecha" runat="server" DatePickerMode="true" TextBoxId="txtFechaInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtFechaInicial" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="reqFechaInicial" runat="server" ControlToValidate="txtFechaInicial" Text="*" />
    <asp:CompareValidator ID="compFechaInicial" runat="server" ControlToValidate="txtFechaInicial" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajax:MaskedEditValidator ID="mevDate" runat="server" ControlExtender="meeDate" ControlToValidate="txtFechaInicial" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFechaFinal" runat="server" />
    <dramcale:Calendar ID="calFechaFinal" runat="server" DatePickerMode="true" TextBoxId="txtFechaFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeFechaFinal" runat="server" TargetControlID="txtFechaFinal" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFechaFinal" runat="server" ControlExtender="meeFechaFinal" ControlToValidate="txtFechaFinal" />
    <asp:CompareValidator ID="compFechaFinal" runat="server" ControlToValidate="txtFechaFinal" Operator="DataTypeCheck" Type="Date" Text="*" />
    <asp:UpdatePanel ID="udpMessages" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnEliminar" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CausesValidation="false" OnClick="btnEliminar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" OnClick="btnBuscar_Click" />
    <asp:UpdatePanel ID="udpGrid" runat="server" UpdateMode="Conditional" OnLoad="udpGrid_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblResultado" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdFactorMoneda" runat="server" AutoGenerateColumns="false" DataKeyField="IdFactorMoneda" OnSelectedIndexChanged="grdFactorMoneda_SelectedIndexChanged" OnItemCreated="grdFactorMoneda_ItemCreated">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton Text="<%$ Resources:SupplyTrack, Select %>" runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="IdMoneda" Visible="false" />
            <asp:BoundColumn DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            <asp:BoundColumn DataField="Factor" />
            <asp:BoundColumn DataField="FechaInicial" HeaderText="<%$ Resources:SupplyTrack, InitialDate %>" />
            <asp:BoundColumn DataField="FechaFinal" HeaderText="<%$ Resources:SupplyTrack, FinalDate %>" />
        </Columns>
    </asp:DataGrid>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <div id="lblProceso" runat="server"></div>
</asp:Content>
