<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.TargetInventoryReport" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="TargetInventoryFilter" Src="~/WEB/UserControls/TargetInventoryFilter.ascx" %>
<%-- TargetInventoryReport (module 09): the target inventory against the physical (unrestricted) stock by material,
     group, line, company and storage location (procedure of InventoryReportBLL.generateTargetInventoryReport). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server">
        <Fields>
            <uc:TargetInventoryFilter ID="tgInventory" runat="server" />
        </Fields>
    </uc:AbstractReport>
</asp:Content>
