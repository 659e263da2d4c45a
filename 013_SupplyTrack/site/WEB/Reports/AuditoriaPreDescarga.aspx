<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.AuditoriaPreDescarga" %>
<%@ Register TagPrefix="uc" TagName="AlternativeAbstractReport" Src="~/WEB/Controls/AlternativeAbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="AuditoriaPreDescargaFilter" Src="~/WEB/UserControls/AuditoriaPreDescargaFilter.ascx" %>
<%-- AuditoriaPreDescarga (module 05): the pre-discharge audit report of a period for the company or its RFC
     (ST_AuditoriaPreDescargaReport). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AlternativeAbstractReport ID="AbstractReport1" runat="server" />
    <uc:AuditoriaPreDescargaFilter ID="APDFilter" runat="server" />
</asp:Content>
