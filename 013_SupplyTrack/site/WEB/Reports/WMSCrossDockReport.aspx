<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.WMSCrossDockReport" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="WMSCrossDockFilter" Src="~/WEB/UserControls/WMSCrossDockFilter.ascx" %>
<%-- WMSCrossDockReport (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <uc:WMSCrossDockFilter ID="WMSCDFilter" runat="server" />
</asp:Content>
