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
    <asp:Button ID="btnPrintReport" Text="<%$ Resources:SupplyTrack, PrintReport %>" runat="server" OnClick="Button1_Click" />
    <input type="hidden" id="txtIdCuenta" runat="server" ClientIDMode="Static" />
    <input type="text" id="txtCuenta" runat="server" ClientIDMode="Static" />
    <asp:Button ID="btnConsultarCuenta" Text="<%$ Resources:SupplyTrack, CheckAccount %>" runat="server" OnClick="btnConsultarCuenta_Click" CausesValidation="false" />
    <input type="button" id="btnConsultarCuentas" value="<%$ Resources:SupplyTrack, SearchAccounts %>" runat="server" />
    <asp:RequiredFieldValidator ID="reqCuenta" runat="server" ControlToValidate="txtCuenta" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:RadioButtonList ID="rblType" runat="server"><asp:ListItem Value="M" Selected="True" Text="<%$ Resources:SupplyTrack, Month %>" /><asp:ListItem Value="B" Text="<%$ Resources:SupplyTrack, BalanceReport %>" /></asp:RadioButtonList>
    <input type="hidden" id="txtDay" runat="server" />
    <input type="hidden" id="txtMinimumBalance" runat="server" />
    <input type="hidden" id="txtMoneda" runat="server" />
    <input type="hidden" id="txtEndBalance" runat="server" />
    <asp:Label ID="lblBanco" runat="server" ClientIDMode="Static" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Month %>" /> <asp:DropDownList ID="cboMes" runat="server" />
    <asp:Label ID="lblSucursal" runat="server" ClientIDMode="Static" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Year %>" /> <asp:TextBox ID="txtAño" runat="server" />
    <asp:RequiredFieldValidator ID="reqAño" runat="server" ControlToValidate="txtAño" Text="*" />
    <asp:RangeValidator ID="idRangetxtAnio" runat="server" ControlToValidate="txtAño" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Label ID="lblRazonSocial" runat="server" ClientIDMode="Static" />
    <asp:Label ID="lblTaxID" runat="server" ClientIDMode="Static" />
    <asp:Label ID="lblMoneda" runat="server" ClientIDMode="Static" />
    <asp:Button ID="btnReport" Text="Report" runat="server" OnClick="btnReport_Click" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <asp:Label ID="lblMessage" runat="server" />
    <%-- the account's balance against its minimum (LoadChartValues: the gauge BalanceGauge, its pointers and labels) --%>
    <dundgaugwebc:GaugeContainer ID="BalanceGaugeContainer" runat="server" Width="300" Height="60">
        <LinearGauges><dundgaugwebc:LinearGauge Name="BalanceGauge"><Pointers><dundgaugwebc:Pointer Name="Minimum" /><dundgaugwebc:Pointer Name="Balance" /><dundgaugwebc:Pointer Name="Max" /></Pointers></dundgaugwebc:LinearGauge></LinearGauges>
        <Labels><dundgaugwebc:GaugeLabel Name="Minimum" /><dundgaugwebc:GaugeLabel Name="Balance" /></Labels>
    </dundgaugwebc:GaugeContainer>
    <asp:GridView ID="grdBalance" runat="server" AutoGenerateColumns="false">
        <Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Charts %>"><ItemTemplate><asp:Button ID="btnCharts" Text="<%$ Resources:SupplyTrack, Charts %>" runat="server" CausesValidation="false" /></ItemTemplate></asp:TemplateField></Columns>
    </asp:GridView>
    <table><tr id="trReportResult" runat="server"><td></td></tr></table>
    <%-- grdResultReport: the cells grdResultReport_RowDataBound reads: 1 type, 7-11 the pedimento's contributions (11 CNT and
         the others), 12 withdrawal, 13 deposit, 14 amount, 15 balance, 16 edit, 17 and 18 the pedimento's and movement's ids
         (hidden); the footer holds the totals --%>
    <asp:GridView ID="grdResultReport" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowDataBound="grdResultReport_RowDataBound">
        <Columns>
            <asp:BoundField DataField="Fecha" DataFormatString="{0:d}" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Type %>"><ItemTemplate><asp:Label ID="lblType" runat="server" Text='<%# Eval("Tipo") %>' Visible="false" /><asp:Label ID="lblTypeDesc" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Referencia" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
            <asp:BoundField DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundField DataField="Pedimento" HeaderText="<%$ Resources:SupplyTrack, Pediment %>" />
            <asp:BoundField DataField="Patente" HeaderText="<%$ Resources:SupplyTrack, Patent %>" />
            <asp:BoundField DataField="Aduana" HeaderText="<%$ Resources:SupplyTrack, Customs %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, IGI %>"><ItemTemplate><asp:Label ID="lblIGIE" runat="server" Text='<%# Eval("IGI") %>' /></ItemTemplate><FooterTemplate><asp:Label ID="lblIGIIGE" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, IVA %>"><ItemTemplate><asp:Label ID="lblIV" runat="server" Text='<%# Eval("IVA") %>' /></ItemTemplate><FooterTemplate><asp:Label ID="lblIVA" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, DTA %>"><ItemTemplate><asp:Label ID="lblDT" runat="server" Text='<%# Eval("DTA") %>' /></ItemTemplate><FooterTemplate><asp:Label ID="lblDTA" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PRV %>"><ItemTemplate><asp:Label ID="lblPR" runat="server" Text='<%# Eval("PRV") %>' /></ItemTemplate><FooterTemplate><asp:Label ID="lblPRV" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CNTOthers %>"><ItemTemplate><asp:Label ID="lblCNT" runat="server" Text='<%# Eval("CNT") %>' /><br /><asp:Label ID="lblOthers" runat="server" Text='<%# Eval("Otros") %>' /></ItemTemplate><FooterTemplate><asp:Label ID="lblFooterCNT" runat="server" /><br /><asp:Label ID="lblOtros" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Withdrawal %>"><ItemTemplate><asp:Label ID="lblWithdrawal" runat="server" /></ItemTemplate><FooterTemplate><asp:Label ID="lblTotalWithdrawal" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Deposit %>"><ItemTemplate><asp:Label ID="lblDeposit" runat="server" /></ItemTemplate><FooterTemplate><asp:Label ID="lblTotalDeposit" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Amount %>"><ItemTemplate><asp:Label ID="lblImporte" runat="server" Text='<%# Eval("Importe") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Balance %>"><ItemTemplate><asp:Label ID="lblBalance" runat="server" /></ItemTemplate><FooterTemplate><asp:Label ID="lblTotalBalance" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Edit %>"><ItemTemplate><input type="button" id="btnEdit" runat="server" value="<%$ Resources:SupplyTrack, Edit %>" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdPedimento" runat="server" Text='<%# Eval("IdPedimento") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdMovimiento" runat="server" Text='<%# Eval("IdMovimiento") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblStartBalance" runat="server" />
    <asp:Label ID="lblDeposits" runat="server" />
    <asp:Label ID="lblPedimentPayments" runat="server" />
    <asp:Label ID="lblOWithdrawals" runat="server" />
    <asp:Label ID="lblEndBalance" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
</asp:Content>
