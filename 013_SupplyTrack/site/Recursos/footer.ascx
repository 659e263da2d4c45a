<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Recursos.footer" %>
<asp:Button ID="btnSupport" Text="Support" runat="server" />
