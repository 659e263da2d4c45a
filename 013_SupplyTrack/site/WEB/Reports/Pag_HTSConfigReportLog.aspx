<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.Pag_HTSConfigReportLog" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="HTSConfigReportLogFilter" Src="~/WEB/UserControls/HTSConfigReportLogFilter.ascx" %>
<%-- Pag_HTSConfigReportLog (module 07): the log report of HTS configuration changes. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <uc:HTSConfigReportLogFilter ID="FilterHCRL" runat="server" />
</asp:Content>
