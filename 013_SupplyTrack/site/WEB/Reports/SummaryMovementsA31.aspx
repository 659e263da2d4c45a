<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.SummaryMovementsA31" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- SummaryMovementsA31 (module 06). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:RadioButton ID="rdbCompany" runat="server" GroupName="ReportBy" Checked="true" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeC" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Company %>" /> <asp:DropDownList ID="ddlCompany" runat="server" />
    <asp:RadioButton ID="rdbRFC" runat="server" GroupName="ReportBy" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeR" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FromStatusDate %>" /> <asp:TextBox ID="txtFromStatusDate" runat="server" />
    <dramcale:Calendar ID="calFromStatusInvoice" runat="server" DatePickerMode="true" TextBoxId="txtFromStatusDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeFromStatusDate" runat="server" TargetControlID="txtFromStatusDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFromStatusDate" runat="server" ControlExtender="meeFromStatusDate" ControlToValidate="txtFromStatusDate" Text="*" />
    <asp:RequiredFieldValidator ID="rfvDOFromDate" runat="server" Text="*" ControlToValidate="txtFromStatusDate" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ToStatusDate %>" /> <asp:TextBox ID="txtToStatusDate" runat="server" />
    <dramcale:Calendar ID="calStatusInvoice" runat="server" DatePickerMode="true" TextBoxId="txtToStatusDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeToStatusDate" runat="server" TargetControlID="txtToStatusDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevToStatusDate" runat="server" ControlExtender="meeToStatusDate" ControlToValidate="txtToStatusDate" Text="*" />
    <asp:RequiredFieldValidator ID="rfvDOToDate" runat="server" Text="*" ControlToValidate="txtToStatusDate" />
</asp:Content>
