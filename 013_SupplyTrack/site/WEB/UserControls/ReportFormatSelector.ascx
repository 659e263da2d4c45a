<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.ReportFormatSelector" %>
<%-- The format a report is generated in --%>
Report format <asp:RadioButtonList ID="rblReportFormat" runat="server" />
