<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.GroupMassUpdateHistory" %>
<%-- GroupMassUpdateHistory (module 24): the changes of the material groups' tariff configuration (Pag_GroupMassUpdate)
     between two dates, of a group or all, through the report frame. --%>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="GroupMassUpdateHistoricFilter" Src="~/WEB/UserControls/GroupMassUpdateHistoricFilter.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <uc:GroupMassUpdateHistoricFilter ID="GroupMassUpdateHistoricFilter" runat="server" />
</asp:Content>
