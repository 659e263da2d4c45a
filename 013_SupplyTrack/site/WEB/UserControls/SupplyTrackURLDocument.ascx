<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackURLDocument" %>
<%-- SupplyTrackURLDocument: the link to an outside reference document (Url, Text, ToolTip). --%>
<asp:HyperLink ID="lnkDocument" runat="server" />
