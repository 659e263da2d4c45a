<%-- The shipment's clearance dispatch (SupplyTrack.WEB.Controls.ShipmentTraficoPDADespacho) on Pag_Shipment --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ShipmentTraficoPDADespacho" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:UpdatePanel ID="updPDADesp" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:HiddenField ID="hdnIdShipmentTrafico" runat="server" />
    <asp:Label ID="lblFullDocuments" runat="server" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="updFullDocumentsDate" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Label ID="lblFullDocumentsDate" runat="server" />
    <asp:Label ID="lblBLDate" runat="server" />
    <asp:TextBox ID="txtBLDate" runat="server" />
    <dramcale:Calendar ID="calBLDate" runat="server" DatePickerMode="true" TextBoxId="txtBLDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeBLDate" runat="server" TargetControlID="txtBLDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mskBLDate" runat="server" ControlExtender="meeBLDate" ControlToValidate="txtBLDate" Text="*" />
    <input type="button" id="btnImagenBL" value="<%$ Resources:SupplyTrack, BLImage %>" runat="server" />
    <asp:Label ID="lblLastCOVE" runat="server" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="updLastCoveDate" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Label ID="lblLastCoveDate" runat="server" />
    <asp:Label ID="lblApplicationPrevio" runat="server" />
    <asp:TextBox ID="txtApplicationDatePrevio" runat="server" />
    <dramcale:Calendar ID="calApplicationDatePrevio" runat="server" DatePickerMode="true" TextBoxId="txtApplicationDatePrevio" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeApplicationDatePrevio" runat="server" TargetControlID="txtApplicationDatePrevio" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mskApplicationDatePrevio" runat="server" ControlExtender="meeApplicationDatePrevio" ControlToValidate="txtApplicationDatePrevio" Text="*" />
    <input type="button" id="btnSolPrevio" value="<%$ Resources:SupplyTrack, RequestPrevio %>" runat="server" />
    <asp:Label ID="lblPaidPedimento" runat="server" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="updPaidPedimentoDate" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Label ID="lblPaidPedimentoDate" runat="server" />
    <asp:Label ID="lblPrevious" runat="server" />
    <asp:TextBox ID="txtPrevioDate" runat="server" />
    <dramcale:Calendar ID="calPrevioDate" runat="server" DatePickerMode="true" TextBoxId="txtPrevioDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meePrevioDate" runat="server" TargetControlID="txtPrevioDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mskPrevioDate" runat="server" ControlExtender="meePrevioDate" ControlToValidate="txtPrevioDate" Text="*" />
    <input type="button" id="btnPrevio" value="<%$ Resources:SupplyTrack, PreliminaryInspection %>" runat="server" />
    <asp:Label ID="lblLastRemesa" runat="server" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="updLastRemesaDate" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Label ID="lblLastRemesaDate" runat="server" />
    <asp:Label ID="lblGlosaExpediente" runat="server" />
    <asp:TextBox ID="txtGlosaExpediente" runat="server" />
    <dramcale:Calendar ID="calGlosaExpediente" runat="server" DatePickerMode="true" TextBoxId="txtGlosaExpediente" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeGlosaExpediente" runat="server" TargetControlID="txtGlosaExpediente" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mskGlosaExpediente" runat="server" ControlExtender="meeGlosaExpediente" ControlToValidate="txtGlosaExpediente" Text="*" />
    <input type="button" id="btnGlosaExpediente" value="<%$ Resources:SupplyTrack, FileAudit %>" runat="server" />
    <asp:Label ID="lblAdvanceExpenseRequirement" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ApplicationDateAdvance %>" /> <asp:TextBox ID="txtApplicationDateAdvance" runat="server" />
    <dramcale:Calendar ID="calApplicationDateAdvance" runat="server" DatePickerMode="true" TextBoxId="txtApplicationDateAdvance" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeApplicationDateAdvance" runat="server" TargetControlID="txtApplicationDateAdvance" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mskApplicationDateAdvance" runat="server" ControlExtender="meeApplicationDateAdvance" ControlToValidate="txtApplicationDateAdvance" Text="*" />
    <input type="button" id="btnSolAnt" value="<%$ Resources:SupplyTrack, Advance %>" runat="server" />
    <asp:Label ID="lblCitaDespacho" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DispatchAppoiment %>" /> <asp:TextBox ID="txtCitaDespacho" runat="server" />
    <dramcale:Calendar ID="calCitaDespacho" runat="server" DatePickerMode="true" TextBoxId="txtCitaDespacho" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeCitaDespacho" runat="server" TargetControlID="txtCitaDespacho" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mskCitaDespacho" runat="server" ControlExtender="meeCitaDespacho" ControlToValidate="txtCitaDespacho" Text="*" />
    <input type="button" id="btnCitaDespacho" value="<%$ Resources:SupplyTrack, DispatchAppoiment %>" runat="server" />
    <asp:Label ID="lblDesconsolidacion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Desconsolidacion %>" /> <asp:TextBox ID="txtDesconsolidacion" runat="server" />
    <dramcale:Calendar ID="calDesconsolidacion" runat="server" DatePickerMode="true" TextBoxId="txtDesconsolidacion" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeDesconsolidacion" runat="server" TargetControlID="txtDesconsolidacion" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mskDesconsolidacion" runat="server" ControlExtender="meeDesconsolidacion" ControlToValidate="txtDesconsolidacion" Text="*" />
    <input type="button" id="btnDesconsolidacion" value="<%$ Resources:SupplyTrack, Desconsolidacion %>" runat="server" />
    <asp:Label ID="lblRequerimientoTransporte" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportRequirement %>" /> <asp:TextBox ID="txtRequerimientoTransporte" runat="server" />
    <dramcale:Calendar ID="calRequerimientoTransporte" runat="server" DatePickerMode="true" TextBoxId="txtRequerimientoTransporte" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeRequerimientoTransporte" runat="server" TargetControlID="txtRequerimientoTransporte" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mskRequerimientoTransporte" runat="server" ControlExtender="meeRequerimientoTransporte" ControlToValidate="txtRequerimientoTransporte" Text="*" />
    <input type="button" id="btnRequerimientoTransporte" value="<%$ Resources:SupplyTrack, TransportRequirement %>" runat="server" />
    <asp:Label ID="lblErrorPDADesp" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
</ContentTemplate></asp:UpdatePanel>
