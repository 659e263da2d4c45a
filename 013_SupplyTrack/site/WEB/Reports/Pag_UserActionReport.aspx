<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.Pag_UserActionReport" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="UserActionReportFilters" Src="~/WEB/UserControls/UserActionReportFilters.ascx" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pag_UserActionReport: the actions the users did (LogAction), filtered by e-mail, action, dates, page and document;
     the screen format lists them in grdUserAction. The filter control holds the page's ScriptManager. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AbstractReport ID="AbstractReport1" runat="server">
        <Fields>
            <uc:UserActionReportFilters ID="RVFilter" runat="server" />
        </Fields>
    </uc:AbstractReport>
    <asp:UpdatePanel ID="updatepanelrelease" runat="server"><ContentTemplate>
        <asp:GridView ID="grdUserAction" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="50"
            OnPageIndexChanging="indexChangingRemesas">
            <Columns>
                <asp:BoundField DataField="EMail" HeaderText="<%$ Resources:SupplyTrack, EMail %>" />
                <asp:BoundField DataField="Action" HeaderText="<%$ Resources:SupplyTrack, Action %>" />
                <asp:BoundField DataField="ActionDate" HeaderText="<%$ Resources:SupplyTrack, ActionDate %>" />
                <asp:BoundField DataField="UserIP" HeaderText="<%$ Resources:SupplyTrack, UserIP %>" />
                <asp:BoundField DataField="FormName" HeaderText="<%$ Resources:SupplyTrack, FormName %>" />
                <asp:BoundField DataField="Document" HeaderText="<%$ Resources:SupplyTrack, Document %>" />
                <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            </Columns>
        </asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
    <uc:ModalProgress ID="ModalProgress" runat="server" />
</asp:Content>
