<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ConciliacionBancaria" %>
<%@ Register TagPrefix="dundgaugwebc" Namespace="Dundas.Gauges.WebControl" Assembly="Dundas.Gauges.WebControl" %>
<%-- ConciliacionBancaria (module 19): the plainest markup binding the controls and handlers its code-behind uses. 
     The account fields keep their own ids: ConsultarCuentas (opened without Login) writes the picked account into
     window.opener's txtIdCuenta, txtCuenta, lblBanco, lblSucursal, lblRazonSocial, lblMoneda and lblTaxID. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpFields" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="h1Titulo" runat="server"></div>
    <asp:Button ID="btnPrintReport" Text="Print report" runat="server" />
    <input type="hidden" id="txtIdCuenta" runat="server" ClientIDMode="Static" />
    <input type="text" id="txtCuenta" runat="server" ClientIDMode="Static" />
    <asp:Button ID="btnConsultarCuenta" Text="Consultar cuenta" runat="server" OnClick="btnConsultarCuenta_Click" CausesValidation="false" />
    <input type="button" id="btnConsultarCuentas" value="Consultar cuentas" runat="server" />
    <asp:RequiredFieldValidator ID="reqCuenta" runat="server" ControlToValidate="txtCuenta" Text="*" />
    Type <asp:RadioButtonList ID="rblType" runat="server"><asp:ListItem Value="M" Selected="True" Text="<%$ Resources:SupplyTrack, Month %>" /><asp:ListItem Value="B" Text="<%$ Resources:SupplyTrack, BalanceReport %>" /></asp:RadioButtonList>
    <input type="hidden" id="txtDay" runat="server" />
    <input type="hidden" id="txtMinimumBalance" runat="server" />
    <input type="hidden" id="txtMoneda" runat="server" />
    <input type="hidden" id="txtEndBalance" runat="server" />
    <asp:Label ID="lblBanco" runat="server" ClientIDMode="Static" />
    Mes <asp:DropDownList ID="cboMes" runat="server" />
    <asp:Label ID="lblSucursal" runat="server" ClientIDMode="Static" />
    Año <asp:TextBox ID="txtAño" runat="server" />
    <asp:RequiredFieldValidator ID="reqAño" runat="server" ControlToValidate="txtAño" Text="*" />
    <asp:RangeValidator ID="idRangetxtAnio" runat="server" ControlToValidate="txtCuenta" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Label ID="lblRazonSocial" runat="server" ClientIDMode="Static" />
    <asp:Label ID="lblTaxID" runat="server" ClientIDMode="Static" />
    <asp:Label ID="lblMoneda" runat="server" ClientIDMode="Static" />
    <asp:Button ID="btnReport" Text="Report" runat="server" OnClick="btnReport_Click" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <asp:Label ID="lblMessage" runat="server" />
    <dundgaugwebc:GaugeContainer ID="BalanceGaugeContainer" runat="server" />
    <asp:GridView ID="grdBalance" runat="server" AutoGenerateColumns="false">
        <Columns><asp:TemplateField><ItemTemplate><asp:Button ID="btnCharts" Text="Charts" runat="server" CausesValidation="false" /></ItemTemplate></asp:TemplateField></Columns>
    </asp:GridView>
    <table><tr id="trReportResult" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdResultReport" runat="server" AutoGenerateColumns="true" />
    <asp:Label ID="lblStartBalance" runat="server" />
    <asp:Label ID="lblDeposits" runat="server" />
    <asp:Label ID="lblPedimentPayments" runat="server" />
    <asp:Label ID="lblOWithdrawals" runat="server" />
    <asp:Label ID="lblEndBalance" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
</asp:Content>
