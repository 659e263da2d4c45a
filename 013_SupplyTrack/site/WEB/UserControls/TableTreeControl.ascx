<%-- The table tree of Pag_SATPedimentoAudit (SupplyTrack.WEB.UserControls.TableTreeControl): one TableModelControl "tmc" per table,
     each under a title bar whose button shows or hides it (pnlContent); no table (null: the page's search failed and
     says why) gives an empty bar --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.TableTreeControl" %>
<%@ Register TagPrefix="uc" TagName="TableModelControl" Src="~/WEB/UserControls/TableModelControl.ascx" %>
<asp:Repeater ID="rptTables" runat="server">
    <ItemTemplate>
        <div style="<%# section_title_style(Container.ItemIndex % 2 == 1) %>">
            <input type="image" id="btnToggle" runat="server" src="<%# SupplyTrack.Tools.Urls.Image_SectionOpen() %>" onserverclick="btnToggle_Click" />
            <%# Container.DataItem == null ? "" : HttpUtility.HtmlEncode(((SupplyTrack.Objects.TableModel)Container.DataItem).Title) %>
        </div>
        <asp:Panel ID="pnlContent" runat="server">
            <uc:TableModelControl ID="tmc" runat="server" Table="<%# (SupplyTrack.Objects.TableModel)Container.DataItem %>" OnSelectedRowChanged="selectedRowChanged_Event" />
        </asp:Panel>
    </ItemTemplate>
</asp:Repeater>
