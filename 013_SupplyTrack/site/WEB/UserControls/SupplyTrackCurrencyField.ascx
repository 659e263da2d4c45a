<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackCurrencyField" %>
<%-- SupplyTrackCurrencyField: an amount and the name of its currency. --%>
Currency <asp:TextBox ID="txtCurrency" runat="server" />
<asp:Label ID="lbltypeCurrency" runat="server" />
