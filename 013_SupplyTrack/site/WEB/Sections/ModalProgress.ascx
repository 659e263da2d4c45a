<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Sections.ModalProgress" %>
<asp:Panel ID="pnlPopup" runat="server" style="display:none"><%= LoadingString %></asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="ModalProgressPopup" runat="server" TargetControlID="pnlPopup" />
