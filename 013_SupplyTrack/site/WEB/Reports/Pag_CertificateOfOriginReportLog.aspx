<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.Pag_CertificateOfOriginReportLog" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="CertificateOfOriginReportLogFilter" Src="~/WEB/UserControls/CertificateOfOriginReportLogFilter.ascx" %>
<%-- Pag_CertificateOfOriginReportLog (module 23): the log report of certificates of origin loaded from files. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AbstractReport ID="abstractReport" runat="server" />
    <uc:CertificateOfOriginReportLogFilter ID="COFilter" runat="server" />
</asp:Content>
