<%-- Anual report: a company (or all of its RFC) and a date range; the report is made by the report control. --%>
<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.AnualReport" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:RadioButton ID="rdbCompany" runat="server" GroupName="Company" Checked="true" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeC" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Company %>" /> <asp:DropDownList ID="ddlCompany" runat="server" />
    <asp:RadioButton ID="rdbRFC" runat="server" GroupName="Company" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeR" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FromStatusDate %>" /> <asp:TextBox ID="txtFromStatusDate" runat="server" />
    <dramcale:Calendar ID="calFromStatusInvoice" runat="server" DatePickerMode="true" TextBoxId="txtFromStatusDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeFromStatusDate" runat="server" TargetControlID="txtFromStatusDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFromStatusDate" runat="server" ControlToValidate="txtFromStatusDate" ControlExtender="meeFromStatusDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ToStatusDate %>" /> <asp:TextBox ID="txtToStatusDate" runat="server" />
    <dramcale:Calendar ID="calStatusInvoice" runat="server" DatePickerMode="true" TextBoxId="txtToStatusDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeToStatusDate" runat="server" TargetControlID="txtToStatusDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevToStatusDate" runat="server" ControlToValidate="txtToStatusDate" ControlExtender="meeToStatusDate" Text="*" />
</asp:Content>
