<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.Decrementables" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%-- Decrementables (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <asp:UpdatePanel ID="udpTitle" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" CausesValidation="false" OnClick="btnClear_OnClick" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" CausesValidation="false" OnClientClick="window.close(); return false;" />
    <asp:UpdatePanel ID="udpHeader" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblHeader" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblDecrementablesXFletes" runat="server" />
    <asp:TextBox ID="txtDecrementablesXFletes" runat="server" />
    <asp:RegularExpressionValidator ID="regDecrementablesXFletes" runat="server" ControlToValidate="txtDecrementablesXFletes" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblDecrementablesXSeguros" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Insurance %>" /> <asp:TextBox ID="txtDecrementablesXSeguros" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtDecrementablesXSeguros" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblDecrementablesXCarga" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Load %>" /> <asp:TextBox ID="txtDecrementablesXCarga" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtDecrementablesXCarga" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblDecrementablesXDescarga" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Unloading %>" /> <asp:TextBox ID="txtDecrementablesXDescarga" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtDecrementablesXDescarga" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblOtrosDecrementables" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OtherDecrementables %>" /> <asp:TextBox ID="txtOtrosDecrementables" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtOtrosDecrementables" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblInvoiceDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtDate" runat="server" />
    <dramcale:Calendar ID="calDate" runat="server" DatePickerMode="true" TextBoxId="txtDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtDate" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="reqFecha" runat="server" ControlToValidate="txtDate" Text="*" />
    <asp:CompareValidator ID="compFecha" runat="server" ControlToValidate="txtDate" Operator="DataTypeCheck" Type="Date" Text="*" />
    <asp:Label ID="lblCurrency" runat="server" />
    <webc:DropDownListEx ID="cmbCurrency" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbCurrency_SelectedIndexChanged" />
    <asp:CompareValidator ID="compMoneda" runat="server" ControlToValidate="cmbCurrency" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:Label ID="lblCurrencyConversion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyConversion %>" /> <asp:TextBox ID="txtCurrencyConversion" runat="server" />
    <asp:RequiredFieldValidator ID="reqFactorMoneda" runat="server" ControlToValidate="txtCurrencyConversion" Text="*" />
    <asp:CompareValidator ID="compFactorMoneda" runat="server" ControlToValidate="txtCurrencyConversion" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CausesValidation="false" OnClick="btnDelete_OnClick" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblExceptions" runat="server" />
    <asp:Label ID="lblEjecutivo" runat="server" />
    <asp:Label ID="lblUser" runat="server" />
    <asp:Label ID="lblUserName" runat="server" />
    <asp:Label ID="lblViewLogin" runat="server" />
    <asp:Label ID="lblGuardado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ViewLogin %>" /> <asp:DropDownList ID="ddlViewLogin" runat="server" />
</form>
</body>
</html>
