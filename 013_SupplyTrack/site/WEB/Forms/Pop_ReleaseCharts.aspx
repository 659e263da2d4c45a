<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ReleaseCharts" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<%-- Pop_ReleaseCharts (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <asp:Label ID="lblErrors" runat="server" />
    <asp:UpdatePanel ID="udpChartTypes" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:RadioButtonList ID="rdlChartTypes" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rdlChartTypes_SelectedIndexChanged" ><asp:ListItem Value="0" Selected="True" /></asp:RadioButtonList>
    <asp:UpdatePanel ID="udpFilterParameters" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /> <asp:TextBox ID="txtInitialDate" runat="server" />
    <ajaxToolkit:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajaxToolkit:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtInitialDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    <ajaxToolkit:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajaxToolkit:MaskedEditValidator ID="mevEndDate" runat="server" ControlExtender="meeEndDate" ControlToValidate="txtEndDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialTime %>" /> <asp:TextBox ID="txtInitialTime" runat="server" />
    <ajaxToolkit:MaskedEditExtender ID="meeInitialTime" runat="server" TargetControlID="txtInitialTime" Mask="99:99" MaskType="Time" />
    <ajaxToolkit:MaskedEditValidator ID="mevInitialTime" runat="server" ControlExtender="meeInitialTime" ControlToValidate="txtInitialTime" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndTime %>" /> <asp:TextBox ID="txtEndTime" runat="server" />
    <ajaxToolkit:MaskedEditExtender ID="meeEndTime" runat="server" TargetControlID="txtEndTime" Mask="99:99" MaskType="Time" />
    <ajaxToolkit:MaskedEditValidator ID="mevEndTime" runat="server" ControlExtender="meeEndTime" ControlToValidate="txtEndTime" Text="*" />
    <asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" OnClick="btnUpdate_Click" />
    <asp:UpdatePanel ID="udpCharts" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dundcharwebc:Chart ID="crtInvoicedScheduledComparative" runat="server" OnPrePaint="crtInvoicedScheduledComparative_PrePaint" />
    <dundcharwebc:Chart ID="crtDemandVariation" runat="server" OnPrePaint="crtDemandVariation_PrePaint" />
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
