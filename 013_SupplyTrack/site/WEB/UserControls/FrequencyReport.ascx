<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.FrequencyReport" %>
<%-- The frequency of a scheduled report: every n days, every n weeks on some week days, or a day every n months --%>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Frequency %>" /> <asp:RadioButtonList ID="rblFrecuency" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EveryDays %>" /> <asp:TextBox ID="txtEachDays" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EveryWeeks %>" /> <asp:TextBox ID="txtEachWeeks" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WeekDays %>" /> <asp:CheckBoxList ID="chkWeekDays" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DayOfMonth %>" /> <asp:TextBox ID="txtDayOfMonth" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EveryMonths %>" /> <asp:TextBox ID="txtEachMonths" runat="server" />
