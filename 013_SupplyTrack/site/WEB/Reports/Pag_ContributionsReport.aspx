<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.Pag_ContributionsReport" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<%-- Pag_ContributionsReport (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:Label ID="lblPedimentoNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberPedimento %>" /> <asp:TextBox ID="txtPedimentoNumner" runat="server" />
    <asp:Label ID="lblPedimentoCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PedimentoCode %>" /> <asp:DropDownList ID="ddlPedimentoCode" runat="server" />
    <asp:Label ID="lblRegimen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Regimen %>" /> <asp:DropDownList ID="ddlRegimen" runat="server" />
    <asp:Label ID="lblAduanaDespacho" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AduanaDespacho %>" /> <asp:DropDownList ID="ddlAduanaDespacho" runat="server" />
    <asp:Label ID="lblTaxConcept" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TaxConcept %>" /> <asp:DropDownList ID="ddlTaxConcept" runat="server" />
    <div id="lblFlagShowDivRango" runat="server" style="display:none"></div>
    <asp:Label ID="lblPedimentoOriginal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PedimentoOriginal %>" /> <asp:TextBox ID="txtPedimentoOriginal" runat="server" />
    <asp:Label ID="lblOriginalPCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginalPedimentoKey %>" /> <asp:DropDownList ID="ddlOriginalPCode" runat="server" />
    <asp:Label ID="lblPaymentType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentType %>" /> <asp:DropDownList ID="ddlPaymentType" runat="server" />
    <asp:Label ID="lblOperationType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rblOperationType" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="B" Text="<%$ Resources:SupplyTrack, Ambos %>" /><asp:ListItem Value="I" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="E" Text="<%$ Resources:SupplyTrack, Export %>" /></asp:RadioButtonList>
    <asp:Label ID="lblPedimentoType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PedimentoType %>" /> <asp:RadioButtonList ID="rblPedimentoType" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="B" Text="<%$ Resources:SupplyTrack, Ambos %>" /><asp:ListItem Value="I" Text="<%$ Resources:SupplyTrack, Individual_ %>" /><asp:ListItem Value="C" Text="<%$ Resources:SupplyTrack, Consolidated %>" /></asp:RadioButtonList>
    <asp:RadioButton ID="rdbIntervalo" runat="server" GroupName="PaymentDates" Text="<%$ Resources:SupplyTrack, Interval %>" />
    <asp:RadioButton ID="rdbRango" runat="server" GroupName="PaymentDates" Text="<%$ Resources:SupplyTrack, Range %>" />
    <asp:Label ID="lblPaymentDateIntervalo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDateInterval %>" /> <asp:DropDownList ID="ddlPaymentDateIntervalo" runat="server" />
    <asp:Label ID="lblPDPOriginalIntervalo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Interval %>" /> <asp:DropDownList ID="ddlPDPOriginalIntervalo" runat="server" />
    <asp:Label ID="lblPaymentDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDate %>" /> <asp:TextBox ID="txtPaymentDate" runat="server" />
    <dramcale:Calendar ID="calStartDate" runat="server" DatePickerMode="true" TextBoxId="txtPaymentDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeStartDate" runat="server" TargetControlID="txtPaymentDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblToPaymentDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    <dramcale:Calendar ID="calEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblOriginalPPaymentDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginalPedimentoPaymentDate %>" /> <asp:TextBox ID="txtOriginalPPaymentDate" runat="server" />
    <dramcale:Calendar ID="Calendar1" runat="server" DatePickerMode="true" TextBoxId="txtOriginalPPaymentDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtOriginalPPaymentDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblToOriginalPPaymentDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtToOriginalPPaymentDate" runat="server" />
    <dramcale:Calendar ID="Calendar2" runat="server" DatePickerMode="true" TextBoxId="txtToOriginalPPaymentDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtToOriginalPPaymentDate" Mask="99/99/9999" MaskType="Date" />
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <dundcharwebc:Chart ID="Chart3" runat="server"><ChartAreas><dundcharwebc:ChartArea3D Name="Default" /></ChartAreas></dundcharwebc:Chart>
    <dundcharwebc:Chart ID="Chart2" runat="server"><ChartAreas><dundcharwebc:ChartArea Name="Default" /></ChartAreas></dundcharwebc:Chart>
    <dundcharwebc:Chart ID="Chart1" runat="server"><ChartAreas><dundcharwebc:ChartArea Name="Default" /></ChartAreas></dundcharwebc:Chart>
    <asp:GridView ID="grdContributionsReport" runat="server" AutoGenerateColumns="true" />
<script type="text/javascript">
var contributionsDates = ['txtPaymentDate', 'txtEndDate', 'txtOriginalPPaymentDate', 'txtToOriginalPPaymentDate'];
function rdbIntervalo_OnClientClicking() { stEnable(['ddlPaymentDateIntervalo', 'ddlPDPOriginalIntervalo'], true); stEnable(contributionsDates, false); }
function rdbRango_OnClientClicking() { stEnable(['ddlPaymentDateIntervalo', 'ddlPDPOriginalIntervalo'], false); stEnable(contributionsDates, true); }
</script>
</asp:Content>
