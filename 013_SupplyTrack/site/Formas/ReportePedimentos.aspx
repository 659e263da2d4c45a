<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ReportePedimentos" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- ReportePedimentos (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TypeOperation %>" /> <asp:DropDownList ID="cboTipoOperacion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" /> <asp:TextBox ID="txtPatente" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AduanaDespacho %>" /> <asp:TextBox ID="txtAduanaDespacho" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Regimen %>" /> <asp:TextBox ID="txtRegimen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ClavePedimento %>" /> <asp:TextBox ID="txtClavePedimento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:DropDownList ID="cboEstatus" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Authorized %>" /> <asp:DropDownList ID="cboAutorizado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDateFrom %>" /> <asp:TextBox ID="txtFechaPagoInicial" runat="server" />
    <dramcale:Calendar ID="CalendarFecIni" runat="server" DatePickerMode="true" TextBoxId="txtFechaPagoInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFechaPagoInicial" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="MaskedEditExtender1" ControlToValidate="txtFechaPagoInicial" />
    <asp:CompareValidator ID="compFechaPagoInicial" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaPagoInicial" Operator="DataTypeCheck" Type="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDateTo %>" /> <asp:TextBox ID="txtFechaPagoFinal" runat="server" />
    <dramcale:Calendar ID="CalendarFecFinal" runat="server" DatePickerMode="true" TextBoxId="txtFechaPagoFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtFechaPagoFinal" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlExtender="MaskedEditExtender2" ControlToValidate="txtFechaPagoFinal" />
    <asp:CompareValidator ID="compFechaPagoFinal" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaPagoFinal" Operator="DataTypeCheck" Type="Date" />
    <asp:Button ID="btnGenerar" runat="server" OnClick="btnGenerar_Click" />
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
