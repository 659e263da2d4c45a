<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_GLBatchJournal" %>
<%@ Register TagPrefix="suppcont" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%@ Register TagPrefix="uc" TagName="ReportFormatSelector" Src="~/WEB/UserControls/ReportFormatSelector.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="EditableGrid" Src="~/WEB/UserControls/EditableGrid.ascx" %>
<%-- Pag_GLBatchJournal: the GL batch journal of the pedimentos paid in a date range (from SupplyTrack's pedimentos or the
     SAT's), with the accounts configured for their patent (Pag_GLBatchJournalConfiguration), typed over in the grid and
     produced as an Excel document (ImpresionDocumentos.aspx?Tipo=GLBJ). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <suppcont:Form ID="form" runat="server" />
    <asp:Label ID="lblFuentedeDatos" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DataSource %>" /> <asp:RadioButtonList ID="RadioButtonListOption" runat="server" RepeatDirection="Horizontal">
        <asp:ListItem Value="1" Selected="True">SupplyTrack</asp:ListItem>
        <asp:ListItem Value="2">SAT</asp:ListItem>
    </asp:RadioButtonList>
    <uc:ReportFormatSelector ID="reportFromatSelector" runat="server" />
    <asp:Label ID="LabelInitialDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateInitial %>" /> <asp:TextBox ID="txtFechaInicial" runat="server" />
    <dramcale:Calendar ID="CalendarFechaInicial" runat="server" DatePickerMode="true" TextBoxId="txtFechaInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtenderFechaInicial" runat="server" TargetControlID="txtFechaInicial" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidatorFechaInicial" runat="server" ControlExtender="MaskedEditExtenderFechaInicial" ControlToValidate="txtFechaInicial" Text="*" />
    <asp:RequiredFieldValidator ID="reqFecha" runat="server" ControlToValidate="txtFechaFinal" Text="*" />
    <asp:CompareValidator ID="compFecha" runat="server" ControlToValidate="txtFechaFinal" Operator="DataTypeCheck" Type="Date" Text="*" />
    <asp:Label ID="LabelFinalDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFechaFinal" runat="server" />
    <dramcale:Calendar ID="CalendarFechaFinal" runat="server" DatePickerMode="true" TextBoxId="txtFechaFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtenderFechaFinal" runat="server" TargetControlID="txtFechaFinal" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidatorFechaFinal" runat="server" ControlExtender="MaskedEditExtenderFechaFinal" ControlToValidate="txtFechaFinal" Text="*" />
    <asp:RequiredFieldValidator ID="Requiredfieldvalidator1" runat="server" ControlToValidate="txtFechaFinal" Text="*" />
    <asp:CompareValidator ID="Comparevalidator1" runat="server" ControlToValidate="txtFechaFinal" Operator="DataTypeCheck" Type="Date" Text="*" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" OnClick="btnSearch_Click" />
    <uc:EditableGrid ID="EditableGrid" runat="server" />
    <asp:Button ID="btnGenerate" Text="<%$ Resources:SupplyTrack, Generate %>" runat="server" OnClick="btnGenerate_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
