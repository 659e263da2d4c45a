<%-- The SQL editor of Pag_CustomQueryEdit (SupplyTrack.WEB.UserControls.EditorSQL): the text area txtSQL and the label lblMsg --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.EditorSQL" %>
<textarea id="txtSQL" runat="server" rows="20" cols="120"></textarea>
<asp:Label ID="lblMsg" runat="server" />
