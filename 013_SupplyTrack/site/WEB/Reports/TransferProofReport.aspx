<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.TransferProofReport" %>
<%-- TransferProofReport (module 22): documents, images and record keeping page --%>
<%@ Register TagPrefix="uc" TagName="AlternativeAbstractReport" Src="~/WEB/Controls/AlternativeAbstractReport.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AlternativeAbstractReport ID="AbstractReport1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="txtInitDate" runat="server" />
    <dramcale:Calendar ID="cldInitDate" runat="server" />
    <ajax:MaskedEditExtender ID="mskInvoiceInitDate" runat="server" TargetControlID="txtInitDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mskValidatorInvoiceDateFrom" runat="server" ControlToValidate="txtInitDate" ControlExtender="mskInvoiceInitDate" Text="*" />
    <asp:RequiredFieldValidator ID="reqTxtInitDate" runat="server" ControlToValidate="txtInitDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    <dramcale:Calendar ID="cldEndDate" runat="server" />
    <ajax:MaskedEditExtender ID="mskEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mskValidatorEndDate" runat="server" ControlToValidate="txtEndDate" ControlExtender="mskEndDate" Text="*" />
    <asp:RequiredFieldValidator ID="reqTxtEndDate" runat="server" ControlToValidate="txtEndDate" Text="*" />
</asp:Content>
