<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackTreeView" %>
<%-- SupplyTrackTreeView: the bill of materials tree (obout Tree oTree, filled by LoadTree / LoadEmptyNode) written into ltlTree --%>
<asp:Literal ID="ltlTree" runat="server" />
