<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.ReportFormatSelector" %>
<%-- The format a report is generated in --%>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReportFormat %>" /> <asp:RadioButtonList ID="rblReportFormat" runat="server" />
