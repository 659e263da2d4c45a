<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SATPedimentoAudit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="TableTreeControl" Src="~/WEB/UserControls/TableTreeControl.ascx" %>
<%-- Pag_SATPedimentoAudit (module 05): the audit of the SAT pedimentos (SAT_Pedimento: GLOSA loads and other sources) by
     payment dates, operation type, clave, GLOSA reference, patente, number, aduana and source; opened from the upload
     page with ?ReferenceGLOSADataStage=. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClean" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClean_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDateFrom %>" /> <asp:TextBox ID="calFechaPagoInicio" runat="server" />
    <dramcale:Calendar ID="calFrom" runat="server" DatePickerMode="true" TextBoxId="calFechaPagoInicio" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeDateTo" runat="server" TargetControlID="calFechaPagoInicio" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDateTo %>" /> <asp:TextBox ID="calFechaPagoFin" runat="server" />
    <dramcale:Calendar ID="Calendar1" runat="server" DatePickerMode="true" TextBoxId="calFechaPagoFin" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="calFechaPagoFin" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="Label2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="grpTipoOperacion" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" /><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /></asp:RadioButtonList>
    <asp:Label ID="Label3" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ClavePedimento %>" /> <asp:DropDownList ID="dropDownImportExportFormCode" runat="server" />
    <asp:Label ID="Label5" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GlosaReference %>" /> <asp:TextBox ID="txtReferenciaGLOSA" runat="server" />
    <asp:Label ID="Label4" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsPatent %>" /> <asp:TextBox ID="txtPatenteAduanal" runat="server" />
    <asp:Label ID="Label6" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberPedimento %>" /> <asp:TextBox ID="txtNumeroPedimento" runat="server" />
    <asp:Label ID="Label7" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AduanaDespacho %>" /> <asp:TextBox ID="txtAduanaDespacho" runat="server" />
    <asp:Label ID="Label8" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Origin %>" /> <asp:DropDownList ID="cmbOrigen" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" />
    <asp:Label ID="lblSearchError" runat="server" />
    <table><tr id="trSearchSummary" runat="server"><td></td></tr></table>
    <asp:Label ID="lblResum" runat="server" />
    <asp:Label ID="lblProcessingSummary" runat="server" />
    <asp:Image ID="imgSearchCreados" runat="server" />
    <asp:Label ID="lblSearchCreados" runat="server" />
    <asp:Image ID="imgSearchIncompletos" runat="server" />
    <asp:Label ID="lblSearchIncompletos" runat="server" />
    <asp:Image ID="imgSearchNoCreados" runat="server" />
    <asp:Label ID="lblSearchNoCreados" runat="server" />
    <asp:Label ID="lblSearchMsgCreated" runat="server" />
    <asp:HyperLink ID="hlSearchViewCreated" runat="server" Text="<%$ Resources:SupplyTrack, ClickHere %>" />
    <asp:Label ID="Label9" runat="server" />
    <asp:HyperLink ID="HyperLink1" runat="server" />
    <asp:Label ID="Label10" runat="server" />
    <uc:TableTreeControl ID="ttcResults" runat="server" OnRequestChild="request_child" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
