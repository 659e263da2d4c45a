<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackCurrencyField" %>
<%-- SupplyTrackCurrencyField: an amount and the name of its currency. --%>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:TextBox ID="txtCurrency" runat="server" />
<asp:Label ID="lbltypeCurrency" runat="server" />
