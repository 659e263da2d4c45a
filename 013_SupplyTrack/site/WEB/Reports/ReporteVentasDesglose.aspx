<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.ReporteVentasDesglose" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:TextBox ID="txtFromStatusDate" runat="server" />
    <dramcale:Calendar ID="calFromStatusInvoice" runat="server" />
    <ajax:MaskedEditExtender ID="meeFromStatusDate" runat="server" />
    <ajax:MaskedEditValidator ID="mevFromStatusDate" runat="server" />
    <asp:TextBox ID="txtToStatusDate" runat="server" />
    <dramcale:Calendar ID="calStatusInvoice" runat="server" />
    <ajax:MaskedEditExtender ID="meeToStatusDate" runat="server" />
    <ajax:MaskedEditValidator ID="mevToStatusDate" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
</asp:Content>
