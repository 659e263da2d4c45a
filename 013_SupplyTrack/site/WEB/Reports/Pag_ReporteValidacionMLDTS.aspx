<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.Pag_ReporteValidacionMLDTS" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_ReporteValidacionMLDTS (module 05): the report that validates the pedimentos of a period (number, clave, aduana,
     patente, operation type) against the tolerances of value and UMC quantity typed. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberPedimento %>" /> <asp:TextBox ID="txtNumeroPedimento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ClavePedimento %>" /> <asp:DropDownList ID="ddlClavePedimento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateStart %>" /> <asp:TextBox ID="dtpFechaInicio" runat="server" />
    <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="dtpFechaInicio" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="dtpFechaInicio" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlToValidate="dtpFechaInicio" ControlExtender="meeInitialDate" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="dtpFechaInicio" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateEnd %>" /> <asp:TextBox ID="dtpFechaFinal" runat="server" />
    <dramcale:Calendar ID="CalFinalDate" runat="server" DatePickerMode="true" TextBoxId="dtpFechaFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="dtpFechaFinal" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlToValidate="dtpFechaFinal" ControlExtender="MaskedEditExtender1" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="dtpFechaFinal" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AduanaSeccion %>" /> <asp:TextBox ID="txtAduanaSeccion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" /> <asp:TextBox ID="txtPatente" runat="server" />
    <asp:RadioButton ID="rdbImpo" runat="server" GroupName="TipoOp" Text="<%$ Resources:SupplyTrack, Import %>" />
    <asp:RadioButton ID="rdbExpo" runat="server" GroupName="TipoOp" Text="<%$ Resources:SupplyTrack, Export %>" />
    <asp:RadioButton ID="rdbAll" runat="server" GroupName="TipoOp" Checked="true" Text="<%$ Resources:SupplyTrack, All %>" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValueTolerance %>" /> <asp:TextBox ID="txtToleranciaVal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UMCTolerance %>" /> <asp:TextBox ID="txtToleranciaUMC" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
function BindEvents() {
    var boxes = document.querySelectorAll('input[id$="txtToleranciaVal"], input[id$="txtToleranciaUMC"]');
    for (var i = 0; i < boxes.length; i++)
        boxes[i].onkeyup = function () { this.value = this.value.replace(/[^\d.]/g, ''); };
}
</script>
</asp:Content>
