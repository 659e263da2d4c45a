<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.DischargeReport" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%-- DischargeReport (module 06). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:UpdatePanel ID="upDischargeReport" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Report %>" /> <asp:RadioButtonList ID="rdbReportBy" runat="server"><asp:ListItem Value="C" Selected="True" Text="<%$ Resources:SupplyTrack, Company %>" /><asp:ListItem Value="R" Text="<%$ Resources:SupplyTrack, RFC %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReportType %>" /> <asp:DropDownList ID="ddlReportType" runat="server" />
    <asp:RequiredFieldValidator ID="req_ddlReportType" runat="server" Text="*" ControlToValidate="ddlReportType" InitialValue="-1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Period %>" /> <asp:DropDownList ID="ddlPeriod" runat="server" />
    <asp:RequiredFieldValidator ID="req_ddlPeriod" runat="server" Text="*" ControlToValidate="ddlPeriod" InitialValue="-1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FiscalYear %>" /> <asp:TextBox ID="txtEjercicio" runat="server" />
    <asp:RequiredFieldValidator ID="req_ejercicio" runat="server" Text="*" ControlToValidate="txtEjercicio" />
    <asp:CompareValidator ID="cmp_ejercicio_greater_that" runat="server" Text="*" ControlToValidate="txtEjercicio" Operator="DataTypeCheck" Type="Integer" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Complementary %>" /> <asp:CheckBox ID="chkComplementario" runat="server" AutoPostBack="true" OnCheckedChanged="chkComplementario_CheckedChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginalFolio %>" /> <asp:TextBox ID="txtFolioOriginal" runat="server" />
</asp:Content>
