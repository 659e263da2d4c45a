<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.ReporteAuditoriaPreDescarga" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- ReporteAuditoriaPreDescarga (module 05): the pre-discharge audit report of a company (or of the company's RFC) for
     import and export date ranges and an operation type (GT_ReporteAuditoriaPreDescarga). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:RadioButton ID="rdbCompany" runat="server" GroupName="CompanyOrRFC" Checked="true" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeC" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Company %>" /> <asp:DropDownList ID="ddlCompany" runat="server" />
    <asp:RadioButton ID="rdbRFC" runat="server" GroupName="CompanyOrRFC" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeR" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FromStatusDate %>" /> <asp:TextBox ID="txtFromStatusDate" runat="server" />
    <dramcale:Calendar ID="calFromStatusInvoice" runat="server" />
    <ajax:MaskedEditExtender ID="meeFromStatusDate" runat="server" TargetControlID="txtFromStatusDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFromStatusDate" runat="server" ControlToValidate="txtFromStatusDate" ControlExtender="meeFromStatusDate" IsValidEmpty="false" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ToStatusDate %>" /> <asp:TextBox ID="txtToStatusDate" runat="server" />
    <dramcale:Calendar ID="calStatusInvoice" runat="server" />
    <ajax:MaskedEditExtender ID="meeToStatusDate" runat="server" TargetControlID="txtToStatusDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevToStatusDate" runat="server" ControlToValidate="txtToStatusDate" ControlExtender="meeToStatusDate" IsValidEmpty="false" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExportStatusDate %>" /> <asp:TextBox ID="txtFromStatusDateExp" runat="server" />
    <dramcale:Calendar ID="Calendar1" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFromStatusDateExp" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlToValidate="txtFromStatusDateExp" ControlExtender="MaskedEditExtender1" IsValidEmpty="false" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtToStatusDateExp" runat="server" />
    <dramcale:Calendar ID="Calendar2" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtToStatusDateExp" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlToValidate="txtToStatusDateExp" ControlExtender="MaskedEditExtender2" IsValidEmpty="false" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportForm %>" /> <asp:RadioButtonList ID="rdbImportForm" runat="server">
        <asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" />
        <asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" />
    </asp:RadioButtonList>
</asp:Content>
