<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.ReporteVentasDesglose" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%-- ReporteVentasDesglose (module 12): the sales breakdown report by status date. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FromStatusDate %>" /> <asp:TextBox ID="txtFromStatusDate" runat="server" />
    <dramcale:Calendar ID="calFromStatusInvoice" runat="server" />
    <ajax:MaskedEditExtender ID="meeFromStatusDate" runat="server" TargetControlID="txtFromStatusDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFromStatusDate" runat="server" ControlExtender="meeFromStatusDate" ControlToValidate="txtFromStatusDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ToStatusDate %>" /> <asp:TextBox ID="txtToStatusDate" runat="server" />
    <dramcale:Calendar ID="calStatusInvoice" runat="server" />
    <ajax:MaskedEditExtender ID="meeToStatusDate" runat="server" TargetControlID="txtToStatusDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevToStatusDate" runat="server" ControlExtender="meeToStatusDate" ControlToValidate="txtToStatusDate" Text="*" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
</asp:Content>
