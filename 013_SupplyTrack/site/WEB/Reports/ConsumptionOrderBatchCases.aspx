<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.ConsumptionOrderBatchCases" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<%-- ConsumptionOrderBatchCases (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <uc:DateTimePicker ID="dtpStartDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <uc:DateTimePicker ID="dtpEndDate" runat="server" />
</asp:Content>
